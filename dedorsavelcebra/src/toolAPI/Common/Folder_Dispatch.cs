/*
 * Declares a late-bound COM contract for a database folder and the items in it: adding, browsing,
 * fetching, copying, moving, exporting and removing subfolders, components and items; reading and
 * setting name, comment and access-right flags; and a long set of Is... tests that report what
 * kind of item the object is. Browse and list results come back as VARIANTs and single objects as
 * IDispatch pointers. Outcomes are reported as Booleans, with details read through the separate
 * tool-error calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Folder_Dispatch
    {

        #region DES
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object AddSubFolder(String folderName);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseComponent(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseDataBaseItem(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseSubFolder(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllComponents();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllDataBaseItems();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllSubFolders();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetComponent(String componentName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDataBaseItem(String itemName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetSubFolder(String folderName);
        Boolean IsFolder();
        Boolean RemoveComponent(Object dispatch_comp);
        /// <summary>
        /// The folder to remove arrives as a VARIANT-wrapped object and recursive as a
        /// VARIANT_BOOL; the signature itself says nothing about what happens to a non-empty folder
        /// when recursive is false.
        /// </summary>
        Boolean RemoveFolder(Object dispatch_folder,Boolean recursive);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object Copy(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object CopyToFolder(String name,Object dispatch_folder);
        /// <summary>
        /// The three arguments are matched by position, so a late-bound caller must keep the order
        /// fileName, multipleFiles, reference; swapping the two Boolean flags goes unnoticed by the
        /// type system.
        /// </summary>
        Boolean ExportToFile(String fileName,Boolean multipleFiles,Boolean reference);
        Boolean GetAccessRightApplication();
        Boolean GetAccessRightCodeGeneration();
        Boolean GetAccessRightExecute();
        Boolean GetAccessRightRead();
        Boolean GetAccessRightWrite();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllReferecedDataBaseItems();
        String GetComment();
        Boolean GetDisallowImport();
        String GetName();
        String GetNameWithPath();
        String GetOID();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetParentFolder();
        /// <summary>
        /// GetType returning String clashes with the non-virtual Object.GetType returning Type, and
        /// a class cannot have both as public members with the same parameters, so an implementing
        /// class has to implement this member explicitly.
        /// </summary>
        String GetType();
        Boolean IsAsap2CanDB();
        Boolean IsAsap2Catalog();
        Boolean IsAsap2Item();
        Boolean IsAsap2Project();
        Boolean IsAutosarFolder();
        Boolean IsAutosarFileDescription();
        Boolean IsAsap2ProjectFolder();
        Boolean IsAscetContainer();
        Boolean IsAscetFolder();
        Boolean IsAscetNetwork();
        Boolean IsAscetProject();
        Boolean IsAscetProtocol();
        Boolean IsClass();
        Boolean IsCodeComponent();
        Boolean IsComponent();
        Boolean IsConditionalTable();
        Boolean IsCTBlock();
        Boolean IsCTComponent();
        Boolean IsDataBaseItem();
        Boolean IsDataSet();
        Boolean IsDiscreteComponent();
        Boolean IsEnumeration();
        Boolean IsExperimentEnvironment();
        Boolean IsODXProject();
        Boolean IsFunctionalComponent();
        Boolean IsHardwareConfiguration();
        Boolean IsIcon();
        Boolean IsIncaFolder();
        Boolean IsModule();
        Boolean IsProject();
        Boolean IsSignal();
        Boolean IsStateMachine();
        Boolean Move(Object dispatch_folder);
        Boolean SetAccessRightApplication(Boolean aBool);
        Boolean SetAccessRightCodeGeneration(Boolean aBool);
        Boolean SetAccessRightExecute(Boolean aBool);
        Boolean SetAccessRightRead(Boolean aBool);
        Boolean SetAccessRightWrite(Boolean aBool);
        Boolean SetComment(String comment);
        Boolean SetDisallowImport(Boolean aBool);
        Boolean SetName(String aName);
        Boolean IsReparsingRequired();
        Boolean Reparse();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDataBase();
        Int32 GetToolErrorCode();
        String GetToolErrorMessage();
        Boolean IsAbstractBlockDiagramElement();
        Boolean IsAbstractMethod();
        Boolean IsAscetDiagram();
        Boolean IsAscetProjectFile();
        Boolean IsCodeGenerator();
        Boolean IsConfiguration();
        Boolean IsConfigurationItem();
        Boolean IsDeviceDescription();
        Boolean IsFormula();
        Boolean IsHWDevice();
        Boolean IsHWSubDevice();
        Boolean IsHWSystem();
        Boolean IsImplInfo();
        Boolean IsModelElement();
        Boolean IsSubDeviceDescription();
        Boolean IsSystemDescription();
        Boolean IsTarget();
        Boolean IsTask();
        Boolean IsToolErrorAvailable();

        /// <summary>
        /// Equals and GetHashCode are redeclared so they become callable dispatch members; an
        /// implementing class satisfies them with its public Object overrides or the inherited
        /// ones, since the signatures match.
        /// </summary>
        Boolean Equals(Object hndl);
        Int32 GetHashCode();
        #endregion
    }
}
#pragma warning restore 419
