using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: HardwareConfiguration_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HardwareConfiguration_Dispatch {
		/**
		* declaration for method ::Inca::HardwareConfiguration::AddDevice
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddDevice(object dispatch_dev);


		/**
		* declaration for method ::Inca::HardwareConfiguration::AddDeviceToSystem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddDeviceToSystem(object dispatch_dev, object dispatch_sys);


		/**
		* declaration for method ::Inca::HardwareConfiguration::AddSubDevice
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddSubDevice(object dispatch_dev);


		/**
		* declaration for method ::Inca::HardwareConfiguration::AddSubDeviceToDevice
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddSubDeviceToDevice(object dispatch_devDes, object dispatch_dev);


		/**
		* declaration for method ::Inca::HardwareConfiguration::AddSubDeviceToSystem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddSubDeviceToSystem(object dispatch_dev, object dispatch_sys);


		/**
		* declaration for method ::Inca::HardwareConfiguration::GetAllSystems
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllSystems();


		/**
		* declaration for method ::Inca::HardwareConfiguration::GetAssignedExperimentEnvironment
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetAssignedExperimentEnvironment();


		/**
		* declaration for method ::Inca::HardwareConfiguration::GetSystem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetSystem(string aName);


		/**
		* declaration for method ::Inca::HardwareConfiguration::HasAssignedExperimentEnvironment
		*/
		bool HasAssignedExperimentEnvironment();


		/**
		* declaration for method ::Inca::HardwareConfiguration::InitializeHardware
		*/
		bool InitializeHardware();


		/**
		* declaration for method ::Inca::HardwareConfiguration::IsHardwareConfiguration
		*/
		bool IsHardwareConfiguration();


		/**
		* declaration for method ::Inca::HardwareConfiguration::RemoveDevice
		*/
		bool RemoveDevice(object dispatch_dev);


		/**
		* declaration for method ::Inca::HardwareConfiguration::RemoveSubDevice
		*/
		bool RemoveSubDevice(object dispatch_dev);


		/**
		* declaration for method ::Inca::HardwareConfiguration::RemoveSystem
		*/
		bool RemoveSystem(object dispatch_sys);


		/**
		* declaration for method ::Inca::HardwareConfiguration::SetExperimentEnvironment
		*/
		bool SetExperimentEnvironment(object dispatch_ee);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::AddTextSegment
		*/
		bool AddTextSegment(string textSegment, [MarshalAs (UnmanagedType.Struct)]object views);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::AssignViewToTextSegment
		*/
		bool AssignViewToTextSegment(string view, string textSegment);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::DeAssignViewFromTextSegment
		*/
		bool DeAssignViewFromTextSegment(string view, string textSegment);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::Edit
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object Edit();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::EditInFront
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object EditInFront();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::GetConfiguration
		*/
		string GetConfiguration();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::GetDate
		*/
		string GetDate();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::GetNoteForTextSegment
		*/
		string GetNoteForTextSegment(string textSegment);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::GetTextSegments
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetTextSegments();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::GetVersion
		*/
		string GetVersion();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::GetViewsForTextSegment
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetViewsForTextSegment(string textSegment);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::IsComponent
		*/
		bool IsComponent();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::IsEdition
		*/
		bool IsEdition();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::IsVersion
		*/
		bool IsVersion();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::RemoveTextSegment
		*/
		bool RemoveTextSegment(string textSegment);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::ResetVersion
		*/
		bool ResetVersion();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::SetConfiguration
		*/
		bool SetConfiguration(string configuration);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::SetEdition
		*/
		bool SetEdition();


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::SetNoteForTextSegment
		*/
		bool SetNoteForTextSegment(string noteText, string textSegment);


		/**
		* declaration for method ::Inca::AbstractArchiveDataBaseItem::SetVersion
		*/
		bool SetVersion(string version);


		/**
		* declaration for method ::Inca::DataBaseItemType::Copy
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object Copy(string name);


		/**
		* declaration for method ::Inca::DataBaseItemType::CopyToFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object CopyToFolder(string name, object dispatch_folder);


		/**
		* declaration for method ::Inca::DataBaseItemType::ExportToFile
		*/
		bool ExportToFile(string fileName, bool multipleFiles, bool reference);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAccessRightApplication
		*/
		bool GetAccessRightApplication();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAccessRightCodeGeneration
		*/
		bool GetAccessRightCodeGeneration();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAccessRightExecute
		*/
		bool GetAccessRightExecute();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAccessRightRead
		*/
		bool GetAccessRightRead();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAccessRightWrite
		*/
		bool GetAccessRightWrite();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAllReferecedDataBaseItems
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllReferecedDataBaseItems();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetComment
		*/
		string GetComment();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetDisallowImport
		*/
		bool GetDisallowImport();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetName
		*/
		string GetName();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetNameWithPath
		*/
		string GetNameWithPath();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetOID
		*/
		string GetOID();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetParentFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetParentFolder();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetType
		*/
		string GetType();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAsap2CanDB
		*/
		bool IsAsap2CanDB();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAsap2Catalog
		*/
		bool IsAsap2Catalog();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAsap2Item
		*/
		bool IsAsap2Item();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAsap2Project
		*/
		bool IsAsap2Project();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAutosarFolder
		*/
		bool IsAutosarFolder();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAutosarFileDescription
		*/
		bool IsAutosarFileDescription();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAsap2ProjectFolder
		*/
		bool IsAsap2ProjectFolder();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAscetContainer
		*/
		bool IsAscetContainer();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAscetFolder
		*/
		bool IsAscetFolder();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAscetNetwork
		*/
		bool IsAscetNetwork();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAscetProject
		*/
		bool IsAscetProject();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAscetProtocol
		*/
		bool IsAscetProtocol();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsClass
		*/
		bool IsClass();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsCodeComponent
		*/
		bool IsCodeComponent();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsConditionalTable
		*/
		bool IsConditionalTable();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsCTBlock
		*/
		bool IsCTBlock();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsCTComponent
		*/
		bool IsCTComponent();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsDataBaseItem
		*/
		bool IsDataBaseItem();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsDataSet
		*/
		bool IsDataSet();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsDiscreteComponent
		*/
		bool IsDiscreteComponent();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsEnumeration
		*/
		bool IsEnumeration();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsExperimentEnvironment
		*/
		bool IsExperimentEnvironment();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsODXProject
		*/
		bool IsODXProject();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsFolder
		*/
		bool IsFolder();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsFunctionalComponent
		*/
		bool IsFunctionalComponent();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsIcon
		*/
		bool IsIcon();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsIncaFolder
		*/
		bool IsIncaFolder();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsModule
		*/
		bool IsModule();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsProject
		*/
		bool IsProject();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsSignal
		*/
		bool IsSignal();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsStateMachine
		*/
		bool IsStateMachine();


		/**
		* declaration for method ::Inca::DataBaseItemType::Move
		*/
		bool Move(object dispatch_folder);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetAccessRightApplication
		*/
		bool SetAccessRightApplication(bool aBool);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetAccessRightCodeGeneration
		*/
		bool SetAccessRightCodeGeneration(bool aBool);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetAccessRightExecute
		*/
		bool SetAccessRightExecute(bool aBool);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetAccessRightRead
		*/
		bool SetAccessRightRead(bool aBool);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetAccessRightWrite
		*/
		bool SetAccessRightWrite(bool aBool);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetComment
		*/
		bool SetComment(string comment);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetDisallowImport
		*/
		bool SetDisallowImport(bool aBool);


		/**
		* declaration for method ::Inca::DataBaseItemType::SetName
		*/
		bool SetName(string aName);


		/**
		* declaration for method ::Inca::DataBaseItemType::IsReparsingRequired
		*/
		bool IsReparsingRequired();


		/**
		* declaration for method ::Inca::DataBaseItemType::Reparse
		*/
		bool Reparse();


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
