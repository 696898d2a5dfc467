/*
 * Declares the IDispatch-only COM contract for a database. It covers creating and looking up
 * folders, looking up items by name, by name within a folder and by OID, importing and exporting,
 * removal, saving and closing, and switching auto-commit on and off. Single items and folders come
 * back as IDispatch pointers, while browse results, folder lists and imported item sets come back
 * as VARIANTs that can hold arrays.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DataBase_Dispatch {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object AddFolder(string folderName);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object BrowseItem(string itemName);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object BrowseItemInFolder(string itemName, string folderName);

        bool Close();

        /// <summary>
        /// DisableAutoCommit and EnableAutoCommit are the only void members here, so over IDispatch
        /// they return nothing the caller can check.
        /// </summary>
        void DisableAutoCommit();

        void EnableAutoCommit();

        /// <summary>
        /// items comes first as an explicit VARIANT, which can hold an array of items, and is
        /// followed by the file path and two VARIANT_BOOL flags.
        /// </summary>
        bool ExportToFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object items, string aFilePath, bool multipleFiles, bool withReferences);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAllFolders();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetFolder(string folderName);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetItem(string itemName);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetItemForOID(string oid);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetItemInFolder(string itemName, string folderName);

        string GetName();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        /// <summary>
        /// ImportFromFile and ImportItemsFromFile take the same three arguments, but the first
        /// returns only a bool and the second returns a VARIANT.
        /// </summary>
        bool ImportFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ImportItemsFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag);

        bool IsAscetDataBase();

        bool IsDataBase();

        bool IsIncaDataBase();

        bool IsToolErrorAvailable();

        /// <summary>
        /// Remove takes the folder item as a default-marshaled VARIANT together with a recursive
        /// flag.
        /// </summary>
        bool Remove(object dispatch_aFolderItem, bool recursive);

        bool Save();

        bool Equals(object hndl);

        int GetHashCode();
    }
}
