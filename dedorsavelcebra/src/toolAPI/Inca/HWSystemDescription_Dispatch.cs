using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: HWSystemDescription_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HWSystemDescription_Dispatch {
		/**
		* declaration for method ::Inca::HWSystemDescription::GetAllDeviceDescriptions
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllDeviceDescriptions();


		/**
		* declaration for method ::Inca::HWSystemDescription::GetAllSystemDescriptions
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllSystemDescriptions();


		/**
		* declaration for method ::Inca::HWSystemDescription::GetDeviceDescription
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetDeviceDescription(string aName);


		/**
		* declaration for method ::Inca::HWSystemDescription::GetName
		*/
		string GetName();


		/**
		* declaration for method ::Inca::HWSystemDescription::GetParentSystemDescription
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetParentSystemDescription();


		/**
		* declaration for method ::Inca::HWSystemDescription::GetSystemDescription
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetSystemDescription(string aName);


		/**
		* declaration for method ::Inca::HWSystemDescription::IsSystemDescription
		*/
		bool IsSystemDescription();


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
