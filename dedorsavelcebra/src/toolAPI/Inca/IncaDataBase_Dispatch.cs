using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: IncaDataBase_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IncaDataBase_Dispatch {
		/**
		* declaration for method ::Inca::IncaDataBase::AddIncaFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddIncaFolder(string folderName);


		/**
		* declaration for method ::Inca::IncaDataBase::GetActiveHardwareConfiguration
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetActiveHardwareConfiguration();


		/**
		* declaration for method ::Inca::IncaDataBase::GetAllIncaFolders
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllIncaFolders();


		/**
		* declaration for method ::Inca::IncaDataBase::GetIncaFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetIncaFolder(string folderName);


		/**
		* declaration for method ::Inca::IncaDataBase::IsIncaDataBase
		*/
		bool IsIncaDataBase();


		/**
		* declaration for method ::Inca::DataBaseItemType::AddFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object AddFolder(string folderName);


		/**
		* declaration for method ::Inca::DataBaseItemType::BrowseItem
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object BrowseItem(string itemName);


		/**
		* declaration for method ::Inca::DataBaseItemType::BrowseItemInFolder
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object BrowseItemInFolder(string itemName, string folderName);


		/**
		* declaration for method ::Inca::DataBaseItemType::Close
		*/
		bool Close();


		/**
		* declaration for method ::Inca::DataBaseItemType::DisableAutoCommit
		*/
		void DisableAutoCommit();


		/**
		* declaration for method ::Inca::DataBaseItemType::EnableAutoCommit
		*/
		void EnableAutoCommit();


		/**
		* declaration for method ::Inca::DataBaseItemType::ExportToFile
		*/
		bool ExportToFile([MarshalAs (UnmanagedType.Struct)]object items, string aFilePath, bool multipleFiles, bool withReferences);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetAllFolders
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object GetAllFolders();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetFolder(string folderName);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetItem
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetItem(string itemName);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetItemForOID
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetItemForOID(string oid);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetItemInFolder
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetItemInFolder(string itemName, string folderName);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetName
		*/
		string GetName();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetToolErrorCode
		*/
		int GetToolErrorCode();


		/**
		* declaration for method ::Inca::DataBaseItemType::GetToolErrorMessage
		*/
		string GetToolErrorMessage();


		/**
		* declaration for method ::Inca::DataBaseItemType::ImportFromFile
		*/
		bool ImportFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag);


		/**
		* declaration for method ::Inca::DataBaseItemType::ImportItemsFromFile
		*/
		[return:MarshalAs (UnmanagedType.Struct)]
		object ImportItemsFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag);


		/**
		* declaration for method ::Inca::DataBaseItemType::IsAscetDataBase
		*/
		bool IsAscetDataBase();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsDataBase
		*/
		bool IsDataBase();


		/**
		* declaration for method ::Inca::DataBaseItemType::IsToolErrorAvailable
		*/
		bool IsToolErrorAvailable();


		/**
		* declaration for method ::Inca::DataBaseItemType::Remove
		*/
		bool Remove(object dispatch_aFolderItem, bool recursive);


		/**
		* declaration for method ::Inca::DataBaseItemType::Save
		*/
		bool Save();


		/**
		* declaration for method ::Inca::DataBaseItemType::Equals
		*/
		bool Equals(object hndl);


		/**
		* declaration for method ::Inca::DataBaseItemType::GetHashCode
		*/
		int GetHashCode();


	};

	}
