using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the CarbResponse_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CarbResponse_Dispatch
	{
		/// <summary>
		/// EcuIds returns a VARIANT collection; each id in it is a key for GetResponseForEcuId.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object  EcuIds();

		/// <summary>
		/// ecuId should be one of the values returned by EcuIds.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetResponseForEcuId(int ecuId);

		bool IsError();

		/// <summary>
		/// The number of responses is expected to match the number of ids returned by EcuIds.
		/// </summary>
		int NumberOfResponses();
	}
}
