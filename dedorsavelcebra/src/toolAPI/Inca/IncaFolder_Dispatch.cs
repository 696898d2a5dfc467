using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: IncaFolder_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IncaFolder_Dispatch {
		/**
		* declaration for method ::Inca::IncaFolder::AddExperimentEnvironment
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddExperimentEnvironment(string itemName);


		/**
		* declaration for method ::Inca::IncaFolder::AddHardwareConfiguration
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddHardwareConfiguration(string itemName);


		/**
		* declaration for method ::Inca::IncaFolder::AddIncaSubFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddIncaSubFolder(string folderName);


		/**
		* declaration for method ::Inca::IncaFolder::BrowseIncaSubFolder
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object BrowseIncaSubFolder(string name);


		/**
		* declaration for method ::Inca::IncaFolder::GetAllIncaSubFolders
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllIncaSubFolders();


		/**
		* declaration for method ::Inca::IncaFolder::GetIncaSubFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetIncaSubFolder(string folderName);


		/**
		* declaration for method ::Inca::IncaFolder::IsIncaFolder
		*/
		bool IsIncaFolder();


		/**
		* declaration for method ::Inca::IncaFolder::ReadASAP2File
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadASAP2File(string fileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadASAP2FileAndHexFile
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadASAP2FileAndHexFile(string asap2FileName, string hexFileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadCanDBFile
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadCanDBFile(string fileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadAutosarFile
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadAutosarFile(string fileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadAutosarFiles
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadAutosarFiles([MarshalAs (UnmanagedType.Struct)]object fileNames);


		/**
		* declaration for method ::Inca::IncaFolder::ReadFibexFile
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadFibexFile(string fileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadJ1939File
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadJ1939File(string fileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadLdfFile
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadLdfFile(string fileName);


		/**
		* declaration for method ::Inca::IncaFolder::ReadODXProject
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object ReadODXProject([MarshalAs (UnmanagedType.Struct)]object fileNames);


		/**
		* declaration for method ::Inca::IncaFolder::AddSubFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddSubFolder(string folderName);


		/**
		* declaration for method ::Inca::IncaFolder::BrowseComponent
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object BrowseComponent(string name);


		/**
		* declaration for method ::Inca::IncaFolder::BrowseDataBaseItem
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object BrowseDataBaseItem(string name);


		/**
		* declaration for method ::Inca::IncaFolder::BrowseSubFolder
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object BrowseSubFolder(string name);


		/**
		* declaration for method ::Inca::IncaFolder::GetAllComponents
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllComponents();


		/**
		* declaration for method ::Inca::IncaFolder::GetAllDataBaseItems
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllDataBaseItems();


		/**
		* declaration for method ::Inca::IncaFolder::GetAllSubFolders
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllSubFolders();


		/**
		* declaration for method ::Inca::IncaFolder::GetComponent
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetComponent(string componentName);


		/**
		* declaration for method ::Inca::IncaFolder::GetDataBaseItem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetDataBaseItem(string itemName);


		/**
		* declaration for method ::Inca::IncaFolder::GetSubFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetSubFolder(string folderName);


		/**
		* declaration for method ::Inca::IncaFolder::IsFolder
		*/
		bool IsFolder();


		/**
		* declaration for method ::Inca::IncaFolder::RemoveComponent
		*/
		bool RemoveComponent(object dispatch_comp);


		/**
		* declaration for method ::Inca::IncaFolder::RemoveFolder
		*/
		bool RemoveFolder(object dispatch_folder, bool recursive);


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
		* declaration for method ::Inca::DataBaseItemType::IsComponent
		*/
		bool IsComponent();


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
		* declaration for method ::Inca::DataBaseItemType::IsFunctionalComponent
		*/
		bool IsFunctionalComponent();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsHardwareConfiguration
		*/
		bool IsHardwareConfiguration();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsIcon
		*/
		bool IsIcon();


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
