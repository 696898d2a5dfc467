/*
 * Declares the late-bound COM contract for a hardware device that can be tied to a project. It
 * adds project assignment and compatibility checks to the device navigation, naming, database,
 * error and kind-test members. Related objects are returned as untyped IDispatch references.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the HWProjectDevice_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HWProjectDevice_Dispatch
	{
		bool IsProjectDevice();

		/// <summary>
		/// dispatch_prj is a plain object marshaled as a VARIANT by default; CanBeUsedWithProject
		/// takes the same kind of argument, so one project reference can be checked and then
		/// assigned.
		/// </summary>
		bool SetProject(object dispatch_prj);

		bool CanBeUsedWithProject(object dispatch_prj);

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
