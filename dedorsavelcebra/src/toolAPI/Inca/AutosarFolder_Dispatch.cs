/*
 * Declares a late-bound COM contract for a folder object held by an external tool. Every call goes
 * through IDispatch rather than a fixed vtable. Strings cross as BSTRs, multi-value arguments and
 * results cross as VARIANTs, and sub-objects come back as bare IDispatch references. Besides the
 * folder's own file-description and project members, the interface carries text-segment,
 * versioning, access-right, naming and kind-test members. An object result has to be cast to
 * another dispatch interface of this namespace before typed calls can be made on it.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the AutosarFolder_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface AutosarFolder_Dispatch
	{
		bool IsAutosarFolder();

		/// <summary>
		/// The VARIANT result is converted by the runtime interop layer into a managed object whose
		/// runtime type depends on what the tool returns, so callers must test or cast it rather
		/// than assume a particular array type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAutosarFileDescriptions();

		/// <summary>
		/// anItemName is sent as a BSTR, and the result is an untyped IDispatch reference, so a
		/// caller has to cast it to a matching dispatch interface before making typed calls on it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetAsap2Project([MarshalAs(UnmanagedType.BStr)] string anItemName);

		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAsap2Projects();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  AddAutosarFileDescription([MarshalAs(UnmanagedType.BStr)] string aFileName);

		/// <summary>
		/// The plural forms take every name in one VARIANT argument, so a whole set crosses the COM
		/// boundary in a single call instead of one call per name as with the singular form above.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  AddAutosarFileDescriptions([MarshalAs(UnmanagedType.Struct)] object aFileNames);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  RemoveAutosarFileDescription([MarshalAs(UnmanagedType.BStr)] string aFileName);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  RemoveAutosarFileDescriptions([MarshalAs(UnmanagedType.Struct)] object aFileNames);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  ReplaceAutosarFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  ReplaceAutosarFiles([MarshalAs(UnmanagedType.Struct)] object aFileNames);

		/// <summary>
		/// views is passed as a VARIANT, so a managed array handed in here is converted by the
		/// interop layer into a COM array on the way out.
		/// </summary>
		bool AddTextSegment([MarshalAs(UnmanagedType.BStr)] string textSegment, [MarshalAs(UnmanagedType.Struct)] object views);

		bool AssignViewToTextSegment([MarshalAs(UnmanagedType.BStr)] string view, [MarshalAs(UnmanagedType.BStr)] string textSegment);

		bool DeAssignViewFromTextSegment([MarshalAs(UnmanagedType.BStr)] string view, [MarshalAs(UnmanagedType.BStr)] string textSegment);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  Edit();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  EditInFront();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetConfiguration();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetDate();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetNoteForTextSegment([MarshalAs(UnmanagedType.BStr)] string textSegment);

		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetTextSegments();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetVersion();

		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetViewsForTextSegment([MarshalAs(UnmanagedType.BStr)] string textSegment);

		bool IsComponent();

		bool IsEdition();

		bool IsVersion();

		bool RemoveTextSegment([MarshalAs(UnmanagedType.BStr)] string textSegment);

		bool ResetVersion();

		bool SetConfiguration([MarshalAs(UnmanagedType.BStr)] string configuration);

		bool SetEdition();

		bool SetNoteForTextSegment([MarshalAs(UnmanagedType.BStr)] string noteText, [MarshalAs(UnmanagedType.BStr)] string textSegment);

		bool SetVersion([MarshalAs(UnmanagedType.BStr)] string version);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  Copy([MarshalAs(UnmanagedType.BStr)] string name);

		/// <summary>
		/// dispatch_folder has no MarshalAs attribute, and an object parameter defaults to VARIANT
		/// marshaling, so a folder reference obtained from another IDispatch-returning call is
		/// passed back as the same COM object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  CopyToFolder([MarshalAs(UnmanagedType.BStr)] string name, object dispatch_folder);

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
		/// Because this is declared on the interface with Object.GetType's signature, a call
		/// through an AutosarFolder_Dispatch reference binds here and yields a BSTR string, not a
		/// System.Type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetType();

		bool IsAsap2CanDB();

		bool IsAsap2Catalog();

		bool IsAsap2Item();

		bool IsAsap2Project();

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

		bool Move(object dispatch_folder);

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
		/// Equals and GetHashCode match Object's signatures, so calls through an interface-typed
		/// reference bind to these declarations and go to the tool's object via IDispatch instead
		/// of using the wrapper's reference-based Object versions.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
