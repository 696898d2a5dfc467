/*
 * Declares the late-bound COM contract for a hardware device description. Navigation goes upward
 * to a parent system description and downward to sub-device descriptions, either all at once as a
 * VARIANT or one by BSTR name as an IDispatch reference. The rest are database, error and
 * kind-test members.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the HWDeviceDescription_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HWDeviceDescription_Dispatch
	{
		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAllSubDeviceDescriptions();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetName();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetParentSystemDescription();

		/// <summary>
		/// The lookup name travels as a BSTR and the match comes back as an untyped IDispatch
		/// reference to be cast before use.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetSubDeviceDescription([MarshalAs(UnmanagedType.BStr)] string aName);

		bool IsDeviceDescription();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetDataBase();

		int GetToolErrorCode();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetToolErrorMessage();

		bool IsAbstractBlockDiagramElement();

		bool IsAbstractMethod();

		bool IsAscetDiagram();

		bool IsAscetProjectFile();

		bool IsCodeGenerator();

		bool IsConfiguration();

		bool IsConfigurationItem();

		bool IsDataBaseItem();

		bool IsFormula();

		bool IsHWDevice();

		bool IsHWSubDevice();

		bool IsHWSystem();

		bool IsImplInfo();

		bool IsModelElement();

		bool IsSubDeviceDescription();

		bool IsSystemDescription();

		bool IsTarget();

		bool IsTask();

		bool IsToolErrorAvailable();

		bool Equals(object hndl);

		int GetHashCode();
	}
}
