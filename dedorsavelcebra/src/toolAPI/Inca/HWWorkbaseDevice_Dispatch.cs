using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: HWWorkbaseDevice_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HWWorkbaseDevice_Dispatch {
		/**
		* declaration for method ::Inca::HWWorkbaseDevice::IsWorkbaseDevice
		*/
		bool IsWorkbaseDevice();


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::SetProjectAndDataSet
		*/
		bool SetProjectAndDataSet(object dispatch_prj, string aName);


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::SetProjectAndWorkbase
		*/
		bool SetProjectAndWorkbase(object dispatch_prj, string aName);


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::SetWorkbase
		*/
		bool SetWorkbase(string aName);


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::SetODXProject
		*/
		bool SetODXProject(object dispatch_prj);


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::IsOdxSupport
		*/
		bool IsOdxSupport();


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::IsConfiguredForOdxFlashing
		*/
		bool IsConfiguredForOdxFlashing();


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::QuickStart_Enable
		*/
		bool QuickStart_Enable();


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::QuickStart_Disable
		*/
		bool QuickStart_Disable();


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::IsProjectDevice
		*/
		bool IsProjectDevice();


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::SetProject
		*/
		bool SetProject(object dispatch_prj);


		/**
		* declaration for method ::Inca::HWWorkbaseDevice::CanBeUsedWithProject
		*/
		bool CanBeUsedWithProject(object dispatch_prj);


		/**
		* declaration for method ::Inca::HWDevice::GetAllSubDevices
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllSubDevices();


		/**
		* declaration for method ::Inca::HWDevice::GetDeviceDescription
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetDeviceDescription();


		/**
		* declaration for method ::Inca::HWDevice::GetName
		*/
		string GetName();


		/**
		* declaration for method ::Inca::HWDevice::GetParentSystem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetParentSystem();


		/**
		* declaration for method ::Inca::HWDevice::GetSubDevice
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetSubDevice(string aName);


		/**
		* declaration for method ::Inca::HWDevice::IsHWDevice
		*/
		bool IsHWDevice();


		/**
		* declaration for method ::Inca::HWDevice::SetName
		*/
		bool SetName(string aName);


		/**
		* declaration for method ::Inca::HWDeviceType::GetDataBase
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetDataBase();


		/**
		* declaration for method ::Inca::HWDeviceType::GetToolErrorCode
		*/
		int GetToolErrorCode();


		/**
		* declaration for method ::Inca::HWDeviceType::GetToolErrorMessage
		*/
		string GetToolErrorMessage();


		/**
		* declaration for method ::Inca::HWDeviceType::IsAbstractBlockDiagramElement
		*/
		bool IsAbstractBlockDiagramElement();


		/**
		* declaration for method ::Inca::HWDeviceType::IsAbstractMethod
		*/
		bool IsAbstractMethod();


		/**
		* declaration for method ::Inca::HWDeviceType::IsAscetDiagram
		*/
		bool IsAscetDiagram();


		/**
		* declaration for method ::Inca::HWDeviceType::IsAscetProjectFile
		*/
		bool IsAscetProjectFile();


		/**
		* declaration for method ::Inca::HWDeviceType::IsCodeGenerator
		*/
		bool IsCodeGenerator();


		/**
		* declaration for method ::Inca::HWDeviceType::IsConfiguration
		*/
		bool IsConfiguration();


		/**
		* declaration for method ::Inca::HWDeviceType::IsConfigurationItem
		*/
		bool IsConfigurationItem();


		/**
		* declaration for method ::Inca::HWDeviceType::IsDataBaseItem
		*/
		bool IsDataBaseItem();


		/**
		* declaration for method ::Inca::HWDeviceType::IsDeviceDescription
		*/
		bool IsDeviceDescription();


		/**
		* declaration for method ::Inca::HWDeviceType::IsFormula
		*/
		bool IsFormula();


		/**
		* declaration for method ::Inca::HWDeviceType::IsHWSubDevice
		*/
		bool IsHWSubDevice();


		/**
		* declaration for method ::Inca::HWDeviceType::IsHWSystem
		*/
		bool IsHWSystem();


		/**
		* declaration for method ::Inca::HWDeviceType::IsImplInfo
		*/
		bool IsImplInfo();


		/**
		* declaration for method ::Inca::HWDeviceType::IsModelElement
		*/
		bool IsModelElement();


		/**
		* declaration for method ::Inca::HWDeviceType::IsSubDeviceDescription
		*/
		bool IsSubDeviceDescription();


		/**
		* declaration for method ::Inca::HWDeviceType::IsSystemDescription
		*/
		bool IsSystemDescription();


		/**
		* declaration for method ::Inca::HWDeviceType::IsTarget
		*/
		bool IsTarget();


		/**
		* declaration for method ::Inca::HWDeviceType::IsTask
		*/
		bool IsTask();


		/**
		* declaration for method ::Inca::HWDeviceType::IsToolErrorAvailable
		*/
		bool IsToolErrorAvailable();


		/**
		* declaration for method ::Inca::HWDeviceType::Equals
		*/
		bool Equals(object hndl);


		/**
		* declaration for method ::Inca::HWDeviceType::GetHashCode
		*/
		int GetHashCode();


	};

	}
