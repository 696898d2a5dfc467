using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: HWSystem_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HWSystem_Dispatch {
		/**
		* declaration for method ::Inca::HWSystem::GetAllDevices
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllDevices();


		/**
		* declaration for method ::Inca::HWSystem::GetAllSystems
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllSystems();


		/**
		* declaration for method ::Inca::HWSystem::GetDevice
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetDevice(string aName);


		/**
		* declaration for method ::Inca::HWSystem::GetName
		*/
		string GetName();


		/**
		* declaration for method ::Inca::HWSystem::GetParentSystem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetParentSystem();


		/**
		* declaration for method ::Inca::HWSystem::GetSystem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetSystem(string aName);


		/**
		* declaration for method ::Inca::HWSystem::GetSystemDescription
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetSystemDescription();


		/**
		* declaration for method ::Inca::HWSystem::IsHWSystem
		*/
		bool IsHWSystem();


		/**
		* declaration for method ::Inca::HWSystem::SetName
		*/
		bool SetName(string aName);


		/**
		* declaration for method ::Inca::HWSystem::SetProject
		*/
		bool SetProject(object dispatch_prj);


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
		* declaration for method ::Inca::HWDeviceType::IsHWDevice
		*/
		bool IsHWDevice();


		/**
		* declaration for method ::Inca::HWDeviceType::IsHWSubDevice
		*/
		bool IsHWSubDevice();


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
