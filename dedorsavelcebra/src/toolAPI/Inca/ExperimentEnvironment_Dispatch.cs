/*
 * Declares the late-bound COM contract for an experiment environment object in the tool's
 * database. It links the environment to a hardware configuration, opens an experiment, and manages
 * text segments, views, notes, configuration and version strings. It also carries the common
 * copying, moving, naming, access-right and kind-test members shared with the folder and data set
 * interfaces. Object results are untyped IDispatch references and multi-item results are VARIANTs,
 * so callers cast or test them before use.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the ExperimentEnvironment_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ExperimentEnvironment_Dispatch
	{
		/// <summary>
		/// The hardware configuration comes back as an untyped IDispatch reference, and
		/// SetHardwareConfiguration takes one as a plain object marshaled as a VARIANT by default,
		/// so a reference from here or from another call can be passed straight back.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetHardwareConfiguration();

		bool IsExperimentEnvironment();

		/// <summary>
		/// The opened experiment is returned as an untyped IDispatch reference, which must be cast
		/// to a matching dispatch interface before typed calls.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  OpenExperiment();

		bool SetHardwareConfiguration(object dispatch_hwk);

		/// <summary>
		/// views is a VARIANT, so a managed array passed here is converted by the interop layer;
		/// single views are added or removed by name with the two BSTR members that follow.
		/// </summary>
		bool AddTextSegment([MarshalAs(UnmanagedType.BStr)] string textSegment, [MarshalAs(UnmanagedType.Struct)] object views);

		bool AssignViewToTextSegment([MarshalAs(UnmanagedType.BStr)] string view, [MarshalAs(UnmanagedType.BStr)] string textSegment);

		bool DeAssignViewFromTextSegment([MarshalAs(UnmanagedType.BStr)] string view, [MarshalAs(UnmanagedType.BStr)] string textSegment);

		/// <summary>
		/// Edit and EditInFront both take no argument and return an untyped IDispatch reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  Edit();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  EditInFront();

		/// <summary>
		/// Configuration and version values travel as BSTRs in both directions, while ResetVersion
		/// and SetEdition take no argument and return only a bool.
		/// </summary>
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
		/// With Object.GetType's signature declared here, a call through an
		/// ExperimentEnvironment_Dispatch reference binds to this member and yields a BSTR string,
		/// not a System.Type.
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

		bool IsConditionalTable();

		bool IsCTBlock();

		bool IsCTComponent();

		bool IsDataBaseItem();

		bool IsDataSet();

		bool IsDiscreteComponent();

		bool IsEnumeration();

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
		/// reference bind here and are dispatched to the tool's object.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
