/*
 * Declares the late-bound COM contract for a data set object in the tool's database. It covers
 * copying, duplicating, moving and deleting the object, switching its read-only state, writing a
 * hex file, and reading its binary file name and owning project. The common naming, access-right,
 * text and kind-test members also declared on the folder interfaces sit alongside these. Object
 * results are bare IDispatch references that need a cast, and multi-item results are VARIANTs
 * whose runtime type the caller must test.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the DataSet_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DataSet_Dispatch
	{
		/// <summary>
		/// ClearReadOnly and SetReadOnly take no argument, unlike the SetAccessRight… members that
		/// take a bool, so changing the state means choosing which of the two to call; IsReadOnly
		/// reads it back.
		/// </summary>
		bool ClearReadOnly();

		/// <summary>
		/// name travels as a BSTR and dispatch_folder, lacking a MarshalAs attribute, as a default
		/// VARIANT; the result is an untyped IDispatch reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  CopyToFolder([MarshalAs(UnmanagedType.BStr)] string name, object dispatch_folder);

		bool CreateHexFile([MarshalAs(UnmanagedType.BStr)] string pathName);

		bool Delete();

		/// <summary>
		/// Takes no name, unlike Copy and CopyToFolder, and likewise returns an untyped IDispatch
		/// reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  Duplicate();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetBinaryFileName();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetProject();

		bool IsDataSet();

		bool IsMasterData();

		bool IsReadOnly();

		/// <summary>
		/// The target folder is passed as a plain object, marshaled as a VARIANT by default, and
		/// the outcome is a bool rather than an object.
		/// </summary>
		bool Move(object dispatch_folder);

		bool SetReadOnly();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  Copy([MarshalAs(UnmanagedType.BStr)] string name);

		bool ExportToFile([MarshalAs(UnmanagedType.BStr)] string fileName, bool multipleFiles, bool reference);

		bool GetAccessRightApplication();

		bool GetAccessRightCodeGeneration();

		bool GetAccessRightExecute();

		bool GetAccessRightRead();

		bool GetAccessRightWrite();

		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAllReferecedDataBaseItems();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetComment();

		bool GetDisallowImport();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetName();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetNameWithPath();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetOID();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetParentFolder();

		/// <summary>
		/// Declared with Object.GetType's signature, so a call through a DataSet_Dispatch reference
		/// binds here and returns a BSTR string, not a System.Type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetType();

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

		bool SetAccessRightApplication(bool aBool);

		bool SetAccessRightCodeGeneration(bool aBool);

		bool SetAccessRightExecute(bool aBool);

		bool SetAccessRightRead(bool aBool);

		bool SetAccessRightWrite(bool aBool);

		bool SetComment([MarshalAs(UnmanagedType.BStr)] string comment);

		bool SetDisallowImport(bool aBool);

		bool SetName([MarshalAs(UnmanagedType.BStr)] string aName);

		bool IsReparsingRequired();

		bool Reparse();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetDataBase();

		int GetToolErrorCode();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetToolErrorMessage();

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
		/// Matching Object's signatures, Equals and GetHashCode called through an interface-typed
		/// reference bind here and are sent to the tool's object via IDispatch rather than using
		/// the wrapper's Object versions.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
