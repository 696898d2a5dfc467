using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the DServerDiagnosticExperimentAccess_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DServerDiagnosticExperimentAccess_Dispatch
	{
		/// <summary>
		/// The actions come back as one VARIANT, which callers must unpack into a collection before
		/// use.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAvailableDiagnosticActions();
	}
}
