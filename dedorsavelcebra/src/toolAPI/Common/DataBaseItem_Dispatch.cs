/*
 * Declares the IDispatch-only COM contract shared by items stored in a database. It covers
 * copying, moving and exporting, five access rights each with a getter and a setter, name,
 * comment, path and OID queries, reparsing, and a long run of Is* type tests. Component_Dispatch
 * re-declares all of these members, so the two stay alike only if a change here is repeated there.
 * Folders and the owning database cross as IDispatch objects, and referenced-item lists cross as
 * VARIANTs.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DataBaseItem_Dispatch {
        /// <summary>
        /// Copy takes only the new name and returns IDispatch, while CopyToFolder also takes the
        /// destination folder as a VARIANT.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy(string name);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CopyToFolder(string name, object dispatch_folder);

        /// <summary>
        /// ExportToFile takes the file name as a BSTR and the two flags, multipleFiles and
        /// reference, as VARIANT_BOOLs.
        /// </summary>
        bool ExportToFile(string fileName, bool multipleFiles, bool reference);

        bool GetAccessRightApplication();

        bool GetAccessRightCodeGeneration();

        bool GetAccessRightExecute();

        bool GetAccessRightRead();

        bool GetAccessRightWrite();

        /// <summary>
        /// GetAllReferecedDataBaseItems returns a VARIANT, which can hold an array, rather than an
        /// IDispatch.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAllReferecedDataBaseItems();

        string GetComment();

        bool GetDisallowImport();

        string GetName();

        string GetNameWithPath();

        string GetOID();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetParentFolder();

        /// <summary>
        /// This string-returning GetType hides Object.GetType in an implementing class, so that
        /// class must declare it with new or implement it explicitly.
        /// </summary>
        string GetType();

        bool IsAsap2CanDB();

        bool IsAsap2Catalog();

        bool IsAsap2Item();

        bool IsAsap2Project();

        bool IsAutosarFolder();

        bool IsAutosarFileDescription();

        bool IsAsap2ProjectFolder();

        bool IsAscetContainer();

        bool IsAscetFolder();

        bool IsAscetNetwork();

        bool IsAscetProject();

        bool IsAscetProtocol();

        bool IsClass();

        bool IsCodeComponent();

        bool IsComponent();

        bool IsConditionalTable();

        bool IsCTBlock();

        bool IsCTComponent();

        bool IsDataBaseItem();

        bool IsDataSet();

        bool IsDiscreteComponent();

        bool IsEnumeration();

        bool IsExperimentEnvironment();

        bool IsODXProject();

        bool IsFolder();

        bool IsFunctionalComponent();

        bool IsHardwareConfiguration();

        bool IsIcon();

        bool IsIncaFolder();

        bool IsModule();

        bool IsProject();

        bool IsSignal();

        bool IsStateMachine();

        /// <summary>
        /// Move takes the folder as an object with default marshaling, so a script passes its
        /// folder IDispatch inside a VARIANT.
        /// </summary>
        bool Move(object dispatch_folder);

        bool SetAccessRightApplication(bool aBool);

        bool SetAccessRightCodeGeneration(bool aBool);

        bool SetAccessRightExecute(bool aBool);

        bool SetAccessRightRead(bool aBool);

        bool SetAccessRightWrite(bool aBool);

        bool SetComment(string comment);

        bool SetDisallowImport(bool aBool);

        bool SetName(string aName);

        bool IsReparsingRequired();

        bool Reparse();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataBase();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsAbstractBlockDiagramElement();

        bool IsAbstractMethod();

        bool IsAscetDiagram();

        bool IsAscetProjectFile();

        bool IsCodeGenerator();

        bool IsConfiguration();

        bool IsConfigurationItem();

        bool IsDeviceDescription();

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

        /// <summary>
        /// Declaring Equals and GetHashCode puts them in the dispatch table, and the implementing
        /// class's inherited Object members already satisfy them.
        /// </summary>
        bool Equals(object hndl);

        int GetHashCode();
    }
}
