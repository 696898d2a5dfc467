/*
 * Declares the IDispatch-only COM contract for a database component. It covers named text segments
 * and the views assigned to them, notes on segments, configuration, version and edition state, and
 * opening an editor. After these comes a re-declaration of every DataBaseItem_Dispatch member,
 * because none of these dispatch interfaces names a base interface. Each segment member takes the
 * segment as a string name. Collections cross as VARIANTs and related objects as IDispatch
 * pointers.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Component_Dispatch {
        /// <summary>
        /// views is marshaled explicitly as a VARIANT, which can carry an array as well as a single
        /// value, next to the segment name as a BSTR.
        /// </summary>
        bool AddTextSegment(string textSegment, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object views);

        bool AssignViewToTextSegment(string view, string textSegment);

        bool DeAssignViewFromTextSegment(string view, string textSegment);

        /// <summary>
        /// Edit and EditInFront both return an IDispatch pointer, so the caller receives an untyped
        /// object and binds its members by name.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Edit();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object EditInFront();

        string GetConfiguration();

        string GetDate();

        string GetNoteForTextSegment(string textSegment);

        /// <summary>
        /// GetTextSegments and GetViewsForTextSegment return VARIANTs, so a collection arrives as
        /// whatever array the VARIANT holds rather than as a typed list.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetTextSegments();

        string GetVersion();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetViewsForTextSegment(string textSegment);

        bool IsComponent();

        bool IsEdition();

        bool IsVersion();

        bool RemoveTextSegment(string textSegment);

        bool ResetVersion();

        bool SetConfiguration(string configuration);

        /// <summary>
        /// SetEdition takes no argument, unlike SetVersion and SetConfiguration, which take the new
        /// value as a string.
        /// </summary>
        bool SetEdition();

        bool SetNoteForTextSegment(string noteText, string textSegment);

        bool SetVersion(string version);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy(string name);

        /// <summary>
        /// CopyToFolder takes the target folder as a plain object, marshaled as a VARIANT, and its
        /// result is marshaled as IDispatch.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CopyToFolder(string name, object dispatch_folder);

        bool ExportToFile(string fileName, bool multipleFiles, bool reference);

        bool GetAccessRightApplication();

        bool GetAccessRightCodeGeneration();

        bool GetAccessRightExecute();

        bool GetAccessRightRead();

        bool GetAccessRightWrite();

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
        /// Because this GetType returns string, it hides Object.GetType in any implementing class.
        /// That class needs the new modifier to avoid the hiding warning, or it must implement the
        /// member explicitly.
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
        /// Move takes the destination folder the same way CopyToFolder does, as a VARIANT wrapping
        /// the caller's IDispatch.
        /// </summary>
        bool Move(object dispatch_folder);

        /// <summary>
        /// Each access-right setter takes one bool, marshaled as a VARIANT_BOOL just like the
        /// results, and pairs with the getter of the same right above.
        /// </summary>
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

        bool Equals(object hndl);

        int GetHashCode();
    }
}
