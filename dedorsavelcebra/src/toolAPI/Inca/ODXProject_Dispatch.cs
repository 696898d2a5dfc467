/*
 * Declares the late-bound COM surface of a project object: text segments with their views and
 * notes, version and edition state, copying, moving and export, access-right flags, and a long set
 * of type queries. COM clients reach each member through IDispatch by name, since the interface is
 * marked InterfaceIsIDispatch. Collections come back as VARIANTs and related objects such as
 * folders, databases and editors as IDispatch pointers. Most setters and actions return a bool.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// The Dispatch interface for ODXProject. 
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ODXProject_Dispatch
	{
		bool IsODXProject();

		/// <summary>
		/// views is a VARIANT, so several view names can be handed over at once as an array,
		/// whereas AssignViewToTextSegment below takes a single view string.
		/// </summary>
		bool AddTextSegment(string textSegment, 
			[MarshalAs(UnmanagedType.Struct)] object views);

		bool AssignViewToTextSegment(string view, string textSegment);

		bool DeAssignViewFromTextSegment(string view, string textSegment);

		/// <summary>
		/// Edit and EditInFront return IDispatch pointers, so the caller receives a late-bound
		/// object rather than a VARIANT to unpack.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Edit();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object EditInFront();

		string GetConfiguration();

		string GetDate();

		string GetNoteForTextSegment(string textSegment);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetTextSegments();

		string GetVersion();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetViewsForTextSegment(string textSegment);

		bool IsComponent();

		bool IsEdition();

		bool IsVersion();

		bool RemoveTextSegment(string textSegment);

		bool ResetVersion();

		bool SetConfiguration(string configuration);

		bool SetEdition();

		bool SetNoteForTextSegment(string noteText, string textSegment);

		bool SetVersion(string version);
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Copy(string name);

		/// <summary>
		/// dispatch_folder carries no MarshalAs attribute and uses the default marshaling for
		/// object, a VARIANT, while the copy comes back as an IDispatch pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CopyToFolder(string name, object dispatch_folder);

		bool ExportToFile(string fileName, bool multipleFiles, bool reference);

		/// <summary>
		/// Each access-right getter here has a matching setter taking one bool further down.
		/// </summary>
		bool GetAccessRightApplication();
		bool GetAccessRightCodeGeneration();
		bool GetAccessRightExecute();
		bool GetAccessRightRead();
		bool GetAccessRightWrite();

		/// <summary>
		/// Dispatch clients bind by this exact spelling, so renaming it breaks callers that look it
		/// up by name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAllReferecedDataBaseItems();

		string GetComment();

		bool GetDisallowImport();

		string GetName();

		string GetNameWithPath();

		string GetOID();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetParentFolder();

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

		bool SetComment(string comment);

		bool SetDisallowImport(bool aBool);

		bool SetName(string aName);
		
		bool IsReparsingRequired();

		bool Reparse();

		[return: MarshalAs(UnmanagedType.IDispatch)]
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
		/// Declared so that Equals and GetHashCode become dispatch members COM clients can call by
		/// name; hndl is marshaled as a VARIANT by default.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
