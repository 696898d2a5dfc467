/*
 * Declares the late-bound COM contract for a hardware device. It navigates to the parent system,
 * the device description and sub-devices, and it can rename the device. Sub-devices come as a
 * VARIANT collection or singly by BSTR name, and every related object is returned as an untyped
 * IDispatch reference.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the HWDevice_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HWDevice_Dispatch
	{
		/// <summary>
		/// The VARIANT result is converted into a managed object whose runtime type depends on what
		/// the tool returns, so callers must test it before indexing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAllSubDevices();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetDeviceDescription();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetName();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetParentSystem();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetSubDevice([MarshalAs(UnmanagedType.BStr)] string aName);

		bool IsHWDevice();

		bool IsProjectDevice();

		bool IsWorkbaseDevice();

		bool SetName([MarshalAs(UnmanagedType.BStr)] string aName);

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

		bool IsDeviceDescription();

		bool IsFormula();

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
