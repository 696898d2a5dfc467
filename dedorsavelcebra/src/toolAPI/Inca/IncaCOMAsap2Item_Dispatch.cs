/*
 * Declares late-bound COM dispatch interfaces for seven Inca components: ASAP2 measurements,
 * modules, project folders, projects, rational and table compu methods, and AUTOSAR file
 * descriptions. Calls go through the component's IDispatch rather than a vtable. Any member that
 * hands back another component is marked to return IDispatch, and the caller casts the untyped
 * object to one of these interfaces to keep going, so module, project, folder and compu-method
 * handles pass from one interface to the next. Collection-style results and array arguments are
 * marshaled as VARIANTs, and most mutators report their outcome as a bool.
 */
namespace de.dorsavel.cebra.toolAPI.Inca
{
    using System.Runtime.InteropServices;


	#region interface Asap2Measurement_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: Asap2Measurement
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Asap2Measurement_Dispatch
	{
	/// <summary>
	/// Returned through the dispatch call as a double; the interface adds no scaling or rounding of
	/// its own.
	/// </summary>
	double
	GetAccuracy();
	
	int
	GetResolution();
	
	int
	GetXSize();
	
	int
	GetYSize();
	
	bool
	IsMeasurement();
	
	/// <summary>
	/// The address arrives as a signed 32-bit int. If the component delivers the bit pattern
	/// 0x80000000, it reads here as -2147483648, and a cast to uint recovers 2147483648.
	/// GetAddressAsHexString avoids that sign question.
	/// </summary>
	int
	GetAddress();
	
	string
	GetAddressAsHexString();
	
	/// <summary>
	/// The IDispatch return becomes a runtime-callable wrapper typed only as object. A caller must
	/// cast it to a matching dispatch interface, such as one of the compu-method interfaces below,
	/// before calling members on it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetCompuMethod();
	
	/// <summary>
	/// Returns another untyped IDispatch handle in the same way as GetCompuMethod; nothing in this
	/// interface says which interface it supports.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetDataItem();
	
	string
	GetDataType();
	
	double
	GetLowerBound();
	
	double
	GetUpperBound();
	
	bool
	IsArray();
	
	bool
	IsAxisPoints();
	
	bool
	IsCharacteristic();
	
	bool
	IsMatrix();
	
	bool
	IsScalar();
	
	/// <summary>
	/// A plain object parameter is marshaled as a VARIANT by default. The handle passed here should
	/// therefore be the wrapper from an earlier IDispatch-returning call, for example
	/// Asap2Module_Dispatch.CreateCompuMethod or GetCompuMethod.
	/// </summary>
	bool
	SetCompuMethod(object dispatch_compuMethod);
	
	string
	GetComment();
	
	string
	GetName();
	
	bool
	Remove();
	
	bool
	Rename(string name);
	
	bool
	SetComment(string comment);
	
	/// <summary>
	/// This int and the message from GetToolErrorMessage are the only error detail the interface
	/// exposes. Because bool-returning members such as Rename or SetComment give no reason on
	/// failure, a caller reads these afterwards.
	/// </summary>
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractDevice();
	
	bool
	
	IsExperiment();
	
	bool
	
	IsExperimentDataItem();
	
	bool
	IsExperimentDevice();
	
	bool
	IsExperimentElement();
	
	/// <summary>
	/// This predicate belongs to the same error trio as GetToolErrorCode and GetToolErrorMessage,
	/// and each interface in this namespace declares all three.
	/// </summary>
	bool
	IsToolErrorAvailable();
	
	bool
	IsUserInterface();
	
	/// <summary>
	/// Declaring Equals(object) on the interface hides object.Equals for expressions of this
	/// interface type. A call made through the interface is therefore dispatched to the component,
	/// not answered by reference equality on the wrapper.
	/// </summary>
	bool
	Equals(object hndl);
	
	/// <summary>
	/// Hides object.GetHashCode in the same way, so through this interface type the hash comes from
	/// the component. Keep it consistent with the component's Equals if both are used in managed
	/// dictionaries.
	/// </summary>
	int
	GetHashCode();
	}
	
	#endregion
	#region interface Asap2Module_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: Asap2Module
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Asap2Module_Dispatch
	{
	/// <summary>
	/// Creates a compu method from two strings and returns its IDispatch handle.
	/// GetAllAvailableCompuMethodTypes returns the list that the formulaType argument presumably
	/// must match.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	CreateCompuMethod(string formulaType, string formulaName);
	
	/// <summary>
	/// Marshaled as a VARIANT, so the managed result is whatever the runtime converted it to, for
	/// instance a managed array if the VARIANT holds a SAFEARRAY. Callers cast accordingly.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllAvailableCompuMethodTypes();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllCharacteristics();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllCompuMethods();
	
	/// <summary>
	/// Like the other GetAll members, this returns a VARIANT-converted object whose shape depends
	/// on what the component put in it. The filter is the aType string, passed unchanged.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllElementNamesOfType(string aType);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllFunctions();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllGroups();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllMeasurements();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllRootFunctions();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllRootGroups();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllUnreferencedCharacteristics();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetAxisPointNamed(string aName);
	
	/// <summary>
	/// A lookup by name that returns an IDispatch handle. What comes back for an unknown name is up
	/// to the component, so check the result before casting.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetCharacteristicNamed(string aName);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetCompuMethod(string formulaName);
	
	string
	GetDescriptionFileName();
	
	/// <summary>
	/// Mirrors GetCharacteristicNamed and GetAxisPointNamed; the returned handle can be cast to
	/// Asap2Measurement_Dispatch when it is a measurement.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetMeasurementNamed(string aName);
	
	string
	GetComment();
	
	string
	GetName();
	
	bool
	Remove();
	
	bool
	Rename(string name);
	
	bool
	SetComment(string comment);
	
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractDevice();
	
	bool
	
	IsExperiment();
	
	bool
	
	IsExperimentDataItem();
	
	bool
	IsExperimentDevice();
	
	bool
	IsExperimentElement();
	
	bool
	IsToolErrorAvailable();
	
	bool
	IsUserInterface();
	
	bool
	Equals(object hndl);
	
	int
	GetHashCode();
	}
	
	#endregion
	#region interface Asap2ProjectFolder_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: Asap2ProjectFolder
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Asap2ProjectFolder_Dispatch
	{
	/// <summary>
	/// This type test and the many Is* members below it return bools from the component, and a
	/// caller uses them to decide which dispatch interface to cast a handle to.
	/// </summary>
	bool
	IsAsap2ProjectFolder();
	
	/// <summary>
	/// Returns the new subfolder as an IDispatch handle, which can be cast to
	/// Asap2ProjectFolder_Dispatch to nest further.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	AddSubFolder(string folderName);
	
	/// <summary>
	/// The three Browse members return VARIANT-converted results for a name, while the Get
	/// counterparts below return a single IDispatch handle. The two families are not
	/// interchangeable in what the caller must cast.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	BrowseComponent(string name);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	BrowseDataBaseItem(string name);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	BrowseSubFolder(string name);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllComponents();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllDataBaseItems();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllSubFolders();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetComponent(string componentName);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetDataBaseItem(string itemName);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetSubFolder(string folderName);
	
	bool
	IsFolder();
	
	/// <summary>
	/// The component to remove is passed as a handle wrapped in a VARIANT, so pass the wrapper
	/// object obtained from GetComponent or GetAllComponents rather than its name.
	/// </summary>
	bool
	RemoveComponent(object dispatch_comp);
	
	/// <summary>
	/// The recursive flag goes to the component as a bool argument; how a non-empty folder is
	/// treated when it is false is decided by the component.
	/// </summary>
	bool
	RemoveFolder(object dispatch_folder, bool recursive);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Copy(string name);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	CopyToFolder(string name, object dispatch_folder);
	
	/// <summary>
	/// The three arguments are forwarded as given; the interface enforces no file-name checks.
	/// </summary>
	bool
	ExportToFile(string fileName, bool multipleFiles, bool reference);
	
	/// <summary>
	/// The five access-right getters pair one-to-one with the Set members further down, each of
	/// which returns a bool result.
	/// </summary>
	bool
	GetAccessRightApplication();
	
	bool
	GetAccessRightCodeGeneration();
	
	bool
	GetAccessRightExecute();
	
	bool
	GetAccessRightRead();
	
	bool
	GetAccessRightWrite();
	
	/// <summary>
	/// The member name is kept with its spelling as it stands, and the same name appears in
	/// Asap2Project_Dispatch and AutosarFileDescription_Dispatch.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllReferecedDataBaseItems();
	
	string
	GetComment();
	
	bool
	GetDisallowImport();
	
	string
	GetName();
	
	string
	GetNameWithPath();
	
	string
	GetOID();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetParentFolder();
	
	/// <summary>
	/// Returns a string, and because it shares the parameterless signature of object.GetType, it
	/// hides that method for expressions of this interface type. To get the .NET runtime type, cast
	/// the reference to object first.
	/// </summary>
	string
	GetType();
	
	bool
	IsAsap2CanDB();
	
	bool
	IsAsap2Catalog();
	
	bool
	IsAsap2Item();
	
	bool
	IsAsap2Project();
	
	bool
	IsAutosarFolder();
	
	bool
	IsAutosarFileDescription();
	
	bool
	IsAscetContainer();
	
	bool
	IsAscetFolder();
	
	bool
	IsAscetNetwork();
	
	bool
	IsAscetProject();
	
	bool
	IsAscetProtocol();
	
	bool
	IsClass();
	
	bool
	IsCodeComponent();
	
	bool
	IsComponent();
	
	bool
	IsConditionalTable();
	
	bool
	IsCTBlock();
	
	bool
	IsCTComponent();
	
	bool
	IsDataBaseItem();
	
	bool
	IsDataSet();
	
	bool
	IsDiscreteComponent();
	
	bool
	IsEnumeration();
	
	bool
	IsExperimentEnvironment();
	
	bool
	IsODXProject();
	
	bool
	IsFunctionalComponent();
	
	bool
	IsHardwareConfiguration();
	
	bool
	IsIcon();
	
	bool
	IsIncaFolder();
	
	bool
	IsModule();
	
	bool
	IsProject();
	
	bool
	IsSignal();
	
	bool
	IsStateMachine();
	
	/// <summary>
	/// Takes the target folder as a VARIANT-wrapped handle, as with RemoveComponent.
	/// </summary>
	bool
	Move(object dispatch_folder);
	
	bool
	SetAccessRightApplication(bool aBool);
	
	bool
	SetAccessRightCodeGeneration(bool aBool);
	
	bool
	SetAccessRightExecute(bool aBool);
	
	bool
	SetAccessRightRead(bool aBool);
	
	bool
	SetAccessRightWrite(bool aBool);
	
	bool
	SetComment(string comment);
	
	bool
	SetDisallowImport(bool aBool);
	
	bool
	SetName(string aName);
	
	/// <summary>
	/// Check this before Reparse to find out whether the component reports that its parsed content
	/// is stale.
	/// </summary>
	bool
	IsReparsingRequired();
	
	bool
	Reparse();
	
	/// <summary>
	/// Returns the database handle untyped; the interface does not say which dispatch interface it
	/// supports.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetDataBase();
	
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractBlockDiagramElement();
	
	bool
	IsAbstractMethod();
	
	bool
	IsAscetDiagram();
	
	bool
	IsAscetProjectFile();
	
	bool
	IsCodeGenerator();
	
	bool
	IsConfiguration();
	
	bool
	IsConfigurationItem();
	
	bool
	IsDeviceDescription();
	
	bool
	IsFormula();
	
	bool
	IsHWDevice();
	
	bool
	IsHWSubDevice();
	
	bool
	IsHWSystem();
	
	bool
	IsImplInfo();
	
	bool
	IsModelElement();
	
	bool
	IsSubDeviceDescription();
	
	bool
	IsSystemDescription();
	
	bool
	IsTarget();
	
	bool
	IsTask();
	
	bool
	IsToolErrorAvailable();
	
	bool
	Equals(object hndl);
	
	/// <summary>
	/// Like the Equals declaration above, this routes hashing to the component whenever the
	/// reference is typed as Asap2ProjectFolder_Dispatch.
	/// </summary>
	int
	GetHashCode();
	}
	
	#endregion
	#region interface Asap2Project_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: Asap2Project
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Asap2Project_Dispatch
	{
	/// <summary>
	/// Returns the created top folder as an IDispatch handle. Pair it with RemoveTopFolder, which
	/// takes the same name string rather than a handle.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	AddTopFolder(string name);
	
	/// <summary>
	/// AllDataSets and GetAllDataSets both return VARIANT-converted results, and the interface does
	/// not distinguish between them.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	AllDataSets();
	
	/// <summary>
	/// The returned handle can be cast to Asap2Module_Dispatch to reach measurements,
	/// characteristics and compu methods.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Asap2Module();
	
	/// <summary>
	/// The data set is passed as a VARIANT-wrapped handle, such as one from DataSetForName or
	/// GetAllDataSets, and a module handle comes back.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Asap2ModuleForDataSet(object dispatch_dataSet);
	
	/// <summary>
	/// Returns a string rather than a handle, so a caller that needs to work on the copy looks it
	/// up again, for example through DataSetForName.
	/// </summary>
	string
	CopyDataSetNamed(string aDataSetName);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	DataSetForName(string folderPathName);
	
	/// <summary>
	/// Takes a data-set name, not a handle; the bool result is the only success signal apart from
	/// the tool-error members.
	/// </summary>
	bool
	DeleteDataSetNamed(string aDataSetName);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllDataSets();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllReadOnlyDataSets();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllDataSetNames();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllTopFolders();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllWorkbases();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAvailableKeyVariablesListNames();
	
	/// <summary>
	/// The key-variables-list members address a list by its name string throughout.
	/// GetAvailableKeyVariablesListNames returns the names these calls accept.
	/// </summary>
	string
	GetStatusOfKeyVariablesListNamed(string aKeyVaiablesListName);
	
	bool
	SetStatusOfKeyVariablesListNamed(string aKeyVaiablesListName, string aPropertyId);
	
	bool
	CreateKeyVariablesList(string aKeyVariablesListName, string aLabFileName);
	
	bool
	ImportLabFileToKeyVariablesList(string aKeyVariablesListName, string aLabFileName);
	
	/// <summary>
	/// Returns a string, while MasterDataSet further down returns an IDispatch handle for what its
	/// name suggests is the same data set.
	/// </summary>
	string
	GetMasterDataSet();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetSupportedIfdataList();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetTopFolderNamed(string name);
	
	bool
	IsAsap2Project();
	
	bool
	IsProject();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	MasterDataSet();
	
	/// <summary>
	/// The parent folder is a VARIANT-wrapped handle between two plain strings, and the result is
	/// an IDispatch handle for the new item.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	ReadHexFile(string pathName, object dispatch_parentFolder, string dataSetName);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	ReplaceFile(string aFileName);
	
	bool
	RemoveTopFolder(string name);
	
	/// <summary>
	/// The file name is passed unchanged; the bool result tells whether the component reports the
	/// write as successful.
	/// </summary>
	bool
	WriteAsap2ToFile(string anA2lFileName);
	
	bool
	IsTypeEcuDescription();
	
	bool
	IsTypeCanMonitoring();
	
	bool
	IsTypeFlexRayMonitoring();
	
	bool
	IsTypeLinMonitoring();
	
	bool
	IsTypeJ1939Monitoring();
	
	bool
	IsAsap2Item();
	
	/// <summary>
	/// The views argument is marshaled as a VARIANT, so a managed string array passed here travels
	/// as a SAFEARRAY inside it.
	/// </summary>
	bool
	AddTextSegment(string textSegment, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object views);
	
	bool
	AssignViewToTextSegment(string view, string textSegment);
	
	bool
	DeAssignViewFromTextSegment(string view, string textSegment);
	
	/// <summary>
	/// Edit and EditInFront both return untyped IDispatch handles.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Edit();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	EditInFront();
	
	string
	GetConfiguration();
	
	string
	GetDate();
	
	string
	GetNoteForTextSegment(string textSegment);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetTextSegments();
	
	string
	GetVersion();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetViewsForTextSegment(string textSegment);
	
	bool
	IsComponent();
	
	bool
	IsEdition();
	
	bool
	IsVersion();
	
	bool
	RemoveTextSegment(string textSegment);
	
	bool
	ResetVersion();
	
	bool
	SetConfiguration(string configuration);
	
	bool
	SetEdition();
	
	bool
	SetNoteForTextSegment(string noteText, string textSegment);
	
	bool
	SetVersion(string version);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Copy(string name);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	CopyToFolder(string name, object dispatch_folder);
	
	bool
	ExportToFile(string fileName, bool multipleFiles, bool reference);
	
	bool
	GetAccessRightApplication();
	
	bool
	GetAccessRightCodeGeneration();
	
	bool
	GetAccessRightExecute();
	
	bool
	GetAccessRightRead();
	
	bool
	GetAccessRightWrite();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllReferecedDataBaseItems();
	
	string
	GetComment();
	
	bool
	GetDisallowImport();
	
	string
	GetName();
	
	string
	GetNameWithPath();
	
	string
	GetOID();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetParentFolder();
	
	/// <summary>
	/// As in Asap2ProjectFolder_Dispatch, this string-returning GetType hides object.GetType when
	/// the reference is typed as this interface.
	/// </summary>
	string
	GetType();
	
	bool
	IsAsap2CanDB();
	
	bool
	IsAsap2Catalog();
	
	bool
	IsAutosarFolder();
	
	bool
	IsAutosarFileDescription();

	bool
	IsAsap2ProjectFolder();
	
	bool
	IsAscetContainer();
	
	bool
	IsAscetFolder();
	
	bool
	IsAscetNetwork();
	
	bool
	IsAscetProject();
	
	bool
	IsAscetProtocol();
	
	bool
	IsClass();
	
	bool
	IsCodeComponent();
	
	bool
	IsConditionalTable();
	
	bool
	IsCTBlock();
	
	bool
	IsCTComponent();
	
	bool
	IsDataBaseItem();
	
	bool
	IsDataSet();
	
	bool
	IsDiscreteComponent();
	
	bool
	IsEnumeration();
	
	bool
	IsExperimentEnvironment();
	
	bool
	IsODXProject();
	
	bool
	IsFolder();
	
	bool
	IsFunctionalComponent();
	
	bool
	IsHardwareConfiguration();
	
	bool
	IsIcon();
	
	bool
	IsIncaFolder();
	
	bool
	IsModule();
	
	bool
	IsSignal();
	
	bool
	IsStateMachine();
	
	bool
	Move(object dispatch_folder);
	
	bool
	SetAccessRightApplication(bool aBool);
	
	bool
	SetAccessRightCodeGeneration(bool aBool);
	
	bool
	SetAccessRightExecute(bool aBool);
	
	bool
	SetAccessRightRead(bool aBool);
	
	bool
	SetAccessRightWrite(bool aBool);
	
	bool
	SetComment(string comment);
	
	bool
	SetDisallowImport(bool aBool);
	
	bool
	SetName(string aName);
	
	bool
	IsReparsingRequired();
	
	bool
	Reparse();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetDataBase();
	
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractBlockDiagramElement();
	
	bool
	IsAbstractMethod();
	
	bool
	IsAscetDiagram();
	
	bool
	IsAscetProjectFile();
	
	bool
	IsCodeGenerator();
	
	bool
	IsConfiguration();
	
	bool
	IsConfigurationItem();
	
	bool
	IsDeviceDescription();
	
	bool
	IsFormula();
	
	bool
	IsHWDevice();
	
	bool
	IsHWSubDevice();
	
	bool
	IsHWSystem();
	
	bool
	IsImplInfo();
	
	bool
	IsModelElement();
	
	bool
	IsSubDeviceDescription();
	
	bool
	IsSystemDescription();
	
	bool
	IsTarget();
	
	bool
	IsTask();
	
	bool
	IsToolErrorAvailable();
	
	/// <summary>
	/// Through an Asap2Project_Dispatch reference, equality is answered by the component, not by
	/// the wrapper.
	/// </summary>
	bool
	Equals(object hndl);
	
	int
	GetHashCode();
	}
	
	#endregion
	#region interface Asap2RationalCompuMethod_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: Asap2RationalCompuMethod
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Asap2RationalCompuMethod_Dispatch
	{
	/// <summary>
	/// FormulaCoefficients and GetFormulaCoefficients are both declared and both return
	/// VARIANT-converted results; nothing here says how they differ.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object FormulaCoefficients();
	
	/// <summary>
	/// GetC0 and GetC1 each return a single coefficient as a double, with matching SetC0 and SetC1
	/// below.
	/// </summary>
	double
	GetC0();
	
	double
	GetC1();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetFormulaCoefficients();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetParameterValues();
	
	bool
	IsIdentity();
	
	bool
	IsLinear();
	
	bool
	SetC0(double c0);
	
	bool
	SetC1(double c1);
	
	/// <summary>
	/// The coefficients travel as one VARIANT. A managed double[] boxed into this parameter is
	/// marshaled as a SAFEARRAY of doubles, so build the array in the order GetFormulaCoefficients
	/// returns it.
	/// </summary>
	bool
	SetFormulaCoefficients([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object coeffs);
	
	string
	GetConversionType();
	
	/// <summary>
	/// This hides object.GetType in the same way as on the folder and project interfaces.
	/// </summary>
	string
	GetType();
	
	string
	GetFormat();
	
	string
	GetUnit();
	
	bool
	SetUnit(string unit);
	
	string
	GetComment();
	
	string
	GetName();
	
	bool
	Remove();
	
	bool
	Rename(string name);
	
	bool
	SetComment(string comment);
	
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractDevice();
	
	bool
	
	IsExperiment();
	
	bool
	
	IsExperimentDataItem();
	
	bool
	IsExperimentDevice();
	
	bool
	IsExperimentElement();
	
	bool
	IsToolErrorAvailable();
	
	bool
	IsUserInterface();
	
	bool
	Equals(object hndl);
	
	int
	GetHashCode();
	}
	
	#endregion
	#region interface Asap2TableCompuMethod_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: Asap2TableCompuMethod
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Asap2TableCompuMethod_Dispatch
	{
	/// <summary>
	/// Each hex-table getter has a Double twin, and the plain and Ranges forms come back as
	/// separate VARIANT-converted results, so choose the form whose element type the caller
	/// expects.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetHexTab();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetHexTabDouble();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetHexTabRanges();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetHexTabRangesDouble();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetPhysTab();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetVerbalTab();
	
	/// <summary>
	/// Three table-kind predicates are declared. Which one is true determines which of the hex,
	/// phys and verbal tables is meaningful is not stated here, so query them before reading the
	/// tables.
	/// </summary>
	bool
	IsInterpolatedTable();
	
	bool
	IsNotInterpolatedTable();
	
	bool
	IsVerbalTable();
	
	/// <summary>
	/// Both tables go in one call as two VARIANTs, so the component receives them together rather
	/// than one at a time. Managed arrays passed in are marshaled as SAFEARRAYs.
	/// </summary>
	bool
	SetHexTabAndPhysTab([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hexTab, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object physTab);
	
	string
	GetConversionType();
	
	string
	GetType();
	
	string
	GetFormat();
	
	string
	GetUnit();
	
	bool
	SetUnit(string unit);
	
	string
	GetComment();
	
	string
	GetName();
	
	bool
	Remove();
	
	bool
	Rename(string name);
	
	bool
	SetComment(string comment);
	
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractDevice();
	
	bool
	IsExperiment();
	
	bool
	IsExperimentDataItem();
	
	bool
	IsExperimentDevice();
	
	bool
	IsExperimentElement();
	
	bool
	IsToolErrorAvailable();
	
	bool
	IsUserInterface();
	
	bool
	Equals(object hndl);
	
	int
	GetHashCode();
	}
	
	#endregion

	#region interface AutosarFileDescription_Dispatch
	
	//---------------------------------------------------------------	
	/// <summary>
	/// Inca component: AutosarFileDescription
	/// </summary>
	//---------------------------------------------------------------	
	[ComVisible(true), 
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface AutosarFileDescription_Dispatch
	{
	/// <summary>
	/// This type test lets a caller confirm that a handle supports this interface before using the
	/// members below it.
	/// </summary>
	bool
	IsAutosarFileDescription();
	
	/// <summary>
	/// The modification date comes back as a string in whatever format the component chooses; it is
	/// not parsed here.
	/// </summary>
	string
	GetDateModified();
	
	string
	GetExtractVersion();
	
	/// <summary>
	/// The size arrives as a signed 32-bit int, so values above int.MaxValue cannot be represented
	/// by this declaration.
	/// </summary>
	int
	GetFileSize();
	
	string
	GetLabel();
	
	string
	GetSchemaVersion();
	/// <summary>
	/// The text-segment and version members repeat those of Asap2Project_Dispatch, with views
	/// passed as a VARIANT.
	/// </summary>
	bool
	AddTextSegment(string textSegment, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object views);
	
	bool
	AssignViewToTextSegment(string view, string textSegment);
	
	bool
	DeAssignViewFromTextSegment(string view, string textSegment);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Edit();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	EditInFront();
	
	string
	GetConfiguration();
	
	string
	GetDate();
	
	string
	GetNoteForTextSegment(string textSegment);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetTextSegments();
	
	string
	GetVersion();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetViewsForTextSegment(string textSegment);
	
	bool
	IsComponent();
	
	bool
	IsEdition();
	
	bool
	IsVersion();
	
	bool
	RemoveTextSegment(string textSegment);
	
	bool
	ResetVersion();
	
	bool
	SetConfiguration(string configuration);
	
	bool
	SetEdition();
	
	bool
	SetNoteForTextSegment(string noteText, string textSegment);
	
	bool
	SetVersion(string version);
	/// <summary>
	/// Returns the copy as an IDispatch handle; CopyToFolder below also takes the destination
	/// folder as a VARIANT-wrapped handle.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	Copy(string name);
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	CopyToFolder(string name, object dispatch_folder);
	
	bool
	ExportToFile(string fileName, bool multipleFiles, bool reference);
	
	bool
	GetAccessRightApplication();
	
	bool
	GetAccessRightCodeGeneration();
	
	bool
	GetAccessRightExecute();
	
	bool
	GetAccessRightRead();
	
	bool
	GetAccessRightWrite();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	object
	GetAllReferecedDataBaseItems();
	
	string
	GetComment();
	
	bool
	GetDisallowImport();
	
	string
	GetName();
	
	string
	GetNameWithPath();
	
	string
	GetOID();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetParentFolder();
	
	/// <summary>
	/// This string-returning GetType hides object.GetType whenever the reference is typed as
	/// AutosarFileDescription_Dispatch.
	/// </summary>
	string
	GetType();
	
	bool
	IsAsap2CanDB();
	
	bool
	IsAsap2Catalog();
	
	bool
	IsAsap2Item();
	
	bool
	IsAsap2Project();
	
	bool
	IsAutosarFolder();
	
	bool
	IsAsap2ProjectFolder();
	
	bool
	IsAscetContainer();
	
	bool
	IsAscetFolder();
	
	bool
	IsAscetNetwork();
	
	bool
	IsAscetProject();
	
	bool
	IsAscetProtocol();
	
	bool
	IsClass();
	
	bool
	IsCodeComponent();
	
	bool
	IsConditionalTable();
	
	bool
	IsCTBlock();
	
	bool
	IsCTComponent();
	
	bool
	IsDataBaseItem();
	
	bool
	IsDataSet();
	
	bool
	IsDiscreteComponent();
	
	bool
	IsEnumeration();
	
	bool
	IsExperimentEnvironment();
	
	bool
	IsODXProject();
	
	bool
	IsFolder();
	
	bool
	IsFunctionalComponent();
	
	bool
	IsHardwareConfiguration();
	
	bool
	IsIcon();
	
	bool
	IsIncaFolder();
	
	bool
	IsModule();
	
	bool
	IsProject();
	
	bool
	IsSignal();
	
	bool
	IsStateMachine();
	
	/// <summary>
	/// Moves the item into the folder passed as a VARIANT-wrapped handle and reports the outcome as
	/// a bool.
	/// </summary>
	bool
	Move(object dispatch_folder);
	
	bool
	SetAccessRightApplication(bool aBool);
	
	bool
	SetAccessRightCodeGeneration(bool aBool);
	
	bool
	SetAccessRightExecute(bool aBool);
	
	bool
	SetAccessRightRead(bool aBool);
	
	bool
	SetAccessRightWrite(bool aBool);
	
	bool
	SetComment(string comment);
	
	bool
	SetDisallowImport(bool aBool);
	
	bool
	SetName(string aName);
	
	bool
	IsReparsingRequired();
	
	bool
	Reparse();
	
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	object
	GetDataBase();
	
	int
	GetToolErrorCode();
	
	string
	GetToolErrorMessage();
	
	bool
	IsAbstractBlockDiagramElement();
	
	bool
	IsAbstractMethod();
	
	bool
	IsAscetDiagram();
	
	bool
	IsAscetProjectFile();
	
	bool
	IsCodeGenerator();
	
	bool
	IsConfiguration();
	
	bool
	IsConfigurationItem();
	
	bool
	IsDeviceDescription();
	
	bool
	IsFormula();
	
	bool
	IsHWDevice();
	
	bool
	IsHWSubDevice();
	
	bool
	IsHWSystem();
	
	bool
	IsImplInfo();
	
	bool
	IsModelElement();
	
	bool
	IsSubDeviceDescription();
	
	bool
	IsSystemDescription();
	
	bool
	IsTarget();
	
	bool
	IsTask();
	
	bool
	IsToolErrorAvailable();
	
	/// <summary>
	/// Through this interface type, Equals is dispatched to the component, so comparing two
	/// wrappers asks the component rather than comparing managed references.
	/// </summary>
	bool
	Equals(object hndl);
	
	int
	GetHashCode();
	}
	
	#endregion
}
