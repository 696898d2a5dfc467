using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Class <code>Inca</code> provides all required methods to remote-control the Inca tool.
	/// </summary>
	[Guid("73E77056-790B-454d-83E9-3D84936C6469"), ClassInterface(ClassInterfaceType.None), ProgId("Inca.Inca"), ComVisible(true)]
	public class Inca : de.dorsavel.cebra.toolAPI.Common.DorsavelTool, Inca_Dispatch
	{
		/// <summary>
		/// Parameterless constructor for COM activation; it starts the tool automatically under the
		/// name from getToolName().
		/// </summary>
		public Inca() : this(true)
		{
		}
		
		/// <summary>
		/// Takes the tool name from getToolName(), so ToolName() and the base registration use the
		/// same string.
		/// </summary>
		public Inca(bool automaticStartup) : base(automaticStartup, getToolName())
        {
        }
		
		/// <summary>
		/// Lets a caller register under a different tool name; ToolName() still returns
		/// getToolName(), not this argument.
		/// </summary>
		public Inca(bool automaticStartup, String toolName) : base(automaticStartup, toolName)
		{
		}
		
		
		// =============================================================================
		
		/// <summary>
		/// API version of the Inca implementation this interface refers to
		/// (shouldn't be here, but resides here for the time being until a better solution might be found)
		/// </summary>
		public override System.String APIVersion()
		{
			// Fixed version string that clients can compare against; it is not fetched from the
			// running tool.
			return "7.3";
		}
		
		// -----------------------------------------------------------------------------
		// Begin of specific API methods

		/// <summary>
		/// Returns a list of all HardwareSystemDescriptions (HardwareConfiguration and ExperimentEnvironment databases) available in the current database
		/// 
		/// In case of an error or if nothing is returned, it returns <code>null</code>.
		/// </summary>
		public virtual HWSystemDescription[] GetAllSystemDescriptions()
		{
			// Any failure, including an empty or unexpected remote collection, is logged and ends
			// in null rather than an exception, so COM scripts must test for null.
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getAllSystemDescriptions");
				call(method);
				// The remote result is a collection handle; it is wrapped so its elements can be
				// fetched one by one.
				OrderedCollection orderedCollection = new OrderedCollection(this, method.ResultRemoteObject);
				de.dorsavel.types.Identifiable[] rObjects = getRemoteObjectsFromCollection(orderedCollection);
				// The result array has the same length and order as the remote collection, and
				// every element is wrapped with no type check.
				HWSystemDescription[] discriptions = new HWSystemDescription[rObjects.Length];
				for (int i = 0; i < rObjects.Length; i++)
				{
					discriptions[i] = new HWSystemDescription(this, rObjects[i]);
				}
				return discriptions;
			}
			catch (System.Exception ex)
			{
				// The exception text is included so the remote error reason ends up in the log.
				logEntry(GetType().FullName + ".GetAllSystemDescriptions(): failed -> APIError: " + ex);
			}
			return null;
		}
		
		/// <summary>
		/// Returns the name of the COM class that refers to this class
		/// 
		/// </summary>
		private static System.String getCOMClassName()
		{
			// Type.ToString() gives the namespace-qualified name, for example
			// "de.dorsavel.cebra.toolAPI.Inca.Inca".
			System.String className = typeof (Inca).ToString();
			int startOfClassName = className.LastIndexOf(".");
			// The substring starts at the last dot and keeps it, so the example gives "Inca" +
			// ".Inca" = "Inca.Inca", matching the ProgId.
			return getCOMLibraryName() + className.Substring(startOfClassName, (className.Length) - (startOfClassName));
		}
		
		/// <summary>
		/// Returns the name of the COM library that refers to the AppAPI's DLL
		/// 
		/// </summary>
		private static System.String getCOMLibraryName()
		{
			return "Inca";
		}

		/// <summary>
		/// Returns (0, 1, 2 or 3) how an ECU,device... can be accessed in parallel. 
		/// In case of an error or if nothing is returned, it returns <code>-1</code> and writes an error message into the console.
		/// 0: no multiple access, 1: multiple access reading only, 2: multiple access reading and writing, 3: multiple access (supported since measure and calibration is not processed in the tool).
		/// 
		/// </summary>
		public virtual int GetCurrentASAMMCD3Mode()
		{
			try
			{
				// The remote selector has no trailing colon because it takes no parameter;
				// selectors that take one end in ':'.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getCurrentASAMMCD3Mode");
				call(method);
				return method.ResultInteger;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetCurrentASAMMCD3Mode(): failed -> APIError: " + ex);
			}
			// -1 lies outside the valid range 0..3, so callers can tell a failed query from a real
			// mode.
			return - 1;
		}
		
		/// <summary>
		/// Returns the current Inca data base, or <code>null</code> if no data base is currently active.
		/// 
		/// </summary>
		public IncaDataBase GetCurrentDataBase()
		{
			try
			{
				// The remote selector name differs from the method name; it is the name the tool
				// expects.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("currentOpenedDatabase");
				call(method);
				de.dorsavel.types.Identifiable aRO = method.ResultRemoteObject;
				// The wrapper is built without a database name; only the remote identifier set
				// next links it to the tool's object.
				IncaDataBase currentIncaDB = new IncaDataBase(this);
				currentIncaDB.setIdentifier(aRO);
				return currentIncaDB;
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetCurrentDatabase() failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetCurrentDatabase() failed -> APIError" + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetCurrentDatabase() failed.");
			}
			// Every failure path reaches here, so null stands for both "no database active" and
			// "call failed".
			return null;
		}
		

		/// 
		/// <summary> * Returns the directory of the current data base.
		/// * 
		/// * </summary>
		/// * <returns> The directory of the current data base, or <code>null</code> in case of an error. </returns>

		
		public string GetDataBasePath()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getDataBasePath");
				call(method);
				// Returns whatever string the tool sends back, unchanged.
				return method.ResultString;
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetDataBasePath(): failed :)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetDataBasePath(): failed. -> APIError: " + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetDataBasePath(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Returns the polling cycle time of the instrument (How often the tool goes into the polling loop and looks for reactions in the instruments message queue.)
		/// 
		/// </summary>
		public virtual double GetPollingCycleTimeTS()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getPollingCycleTimeTS");
				call(method);
				// The polling cycle time is returned as a double as delivered by the tool.
				return method.ResultDouble;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetPollingCycleTimeTS(): failed. -> APIError: " + ex);
			}
			// Unlike its siblings, this method has no sentinel value: after logging it throws a
			// new ErrorResultException, which loses the original cause, so COM callers see a
			// failed call.
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}

		/// <summary>
		/// Returns an array of all names which can be used as recording file formats while logging the environment
		/// 
		/// In case of an error or if nothing is returned, it returns <code>null</code>.
		/// </summary>
		public virtual System.String[] GetRecordingFileFormats()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getRecordingFileFormats");
				call(method);
				OrderedCollection orderedCollection = new OrderedCollection(this, method.ResultRemoteObject);
				// The collection elements are converted to plain strings, which the dispatch
				// wrapper passes on as an object.
				return getStringsFromCollection(orderedCollection);
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetRecordingFileFormats(): failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetRecordingFileFormats(): failed -> APIError" + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetRecordingFileFormats(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Returns an array of recording file format names which are dependent on attached hardware
		/// 
		/// In case of an error or if nothing is returned, it returns <code>null</code>.
		/// </summary>
		public virtual System.String[] GetRecordingFileFormatsInternal()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getRecordingFileFormatsInternal");
				call(method);
				OrderedCollection orderedCollection = new OrderedCollection(this, method.ResultRemoteObject);
				// Same conversion as GetRecordingFileFormats, but against the hardware-dependent
				// list.
				return getStringsFromCollection(orderedCollection);
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetRecordingFileFormatsInternal(): failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetRecordingFileFormatsInternal(): failed -> APIError" + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetRecordingFileFormatsInternal(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Retrieves the (first) recording format ID with which the logger will record.
		/// 
		/// </summary>
		public virtual System.String GetPrimaryRecordingFormatID()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getPrimaryRecordingFormatID");
				call(method);
				// May be null both when the call fails and when the tool returns no string.
				return method.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetPrimaryRecordingFormatID(): failed. -> APIError: " + ex);
			}
			return null;
		}
		
		/// <summary>
		/// Retrieves the (first) file extension of file(s) the logger will create. 
		/// 
		/// </summary>
		public virtual System.String GetPrimaryRecordingFormatFileExtension()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getPrimaryRecordingFormatFileExtension");
				call(method);
				return method.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetPrimaryRecordingFormatFileExtension(): failed. -> APIError: " + ex);
			}
			return null;
		}

		/// <summary>
		/// Returns the HardwareSystemDescription of the HardwareConfiguration or ExperimentEnvironment with the specified name, if such an item exists.
		/// 
		/// In case of an error or if nothing is returned, it returns <code>null</code>.
		/// </summary>
		public virtual HWSystemDescription GetSystemDescription(String aName)
		{
			try
			{
				// The trailing colon marks a selector that takes one argument; the name is
				// appended below.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getSystemDescription:");
				method.appendParameter(aName);
				call(method);
				// No existence check is made here; if the tool finds no such item, handle errors
				// from wrapping end in the catch, which returns null.
				return new HWSystemDescription(this, method.ResultRemoteObject);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetSystemDescription(): failed -> APIError: " + ex);
			}
			return null;
		}
		
		/// <summary>
		/// Returns the name of the tool this interface refers to
		/// 
		/// </summary>
		private static System.String getToolName()
		{
			return "Inca";
		}

		/// <summary>
		/// Checks if currently a workbase is active
		/// 
		/// </summary>
		public virtual bool IsWorkbaseActive()
		{
			// Delegates to the base helper, which queries the tool for the predicate named
			// "WorkbaseActive".
			return isXXX("WorkbaseActive");
		}
		
		/// <summary>
		/// Opens a given Inca data base. 
		/// In case of an error or if nothing is returned, it returns <code>null</code> and writes an error message into the console.
		/// 
		/// </summary>
		public IncaDataBase OpenDataBase(System.String dataBase)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("openDatabase:");
				method.appendParameter(dataBase);
				call(method);
				de.dorsavel.types.Identifiable aRO = method.ResultRemoteObject;
				// Logged only after the remote call returned, so the message means the tool
				// accepted the open request.
				logEntry("Data base " + dataBase + " opened.");
				// Unlike GetCurrentDataBase, this wrapper keeps the requested name as well as the
				// remote identifier.
				IncaDataBase incaDB = new IncaDataBase(this, dataBase);
				incaDB.setIdentifier(aRO);
				return incaDB;
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".OpenDatabase failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".OpenDatabase() failed -> APIError: " + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".OpenDatabase() failed.");
			}
			return null;
		}

		/// <summary>
		/// Registers a master ECU / protocol to the tool
		/// This enables control, stimulation, and polling.
		/// 
		/// </summary>
		public virtual bool RegisterASAP3ProcId(int aProgId)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("registerASAP3ProcId:");
				method.appendParameter(aProgId);
				call(method);
				// True means only that the call went through; no result value is read from the
				// tool.
				return true;;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".RegisterASAP3ProcId(" + aProgId + "): failed -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// Sends the status back to ASAP with aStat
		/// </summary>
		public virtual bool SendASAP3Status(int aStat)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("sendASAP3Status:");
				method.appendParameter(aStat);
				call(method);
				// Success is the absence of an exception; the tool's answer is not inspected.
				return true;;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SendASAP3Status(" + aStat + "): failed -> APIError: " + ex);
			}
			return false;
		}
		
		
		/// <summary>
		/// Checks if Inca MCE is licenced
		/// </summary>
		public virtual bool ExistsValidMCELicense()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("existsValidMCELicense");
				call(method);
				// A failed call also yields false, so false does not prove that the license is
				// missing.
				return method.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".ExistsValidMCELicense(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// Switches Inca into the DataSet Mode (measuring and calibration.)
		/// 
		/// In case of an error or if nothing is returned, it writes an error message into the console.
		/// </summary>
		public virtual bool SwitchToDataSet()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("switchToDataSet");
				call(method);
				// The result is read but not used; reading it can still raise and so turns a bad
				// result into false.
				de.dorsavel.types.Identifiable aROResult = method.ResultRemoteObject; //just for testcases
				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SwitchToDataSet(): failed -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// Switches Inca into the DataSet Mode with the given user
		/// </summary>
		public virtual bool SwitchToUserNamed(String userName)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("switchToUserNamed:");
				method.appendParameter(userName);
				call(method);
				// Here the tool's own boolean decides success, unlike SwitchToDataSet, which
				// returns true whenever the call goes through.
				return method.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SwitchToUserNamed(" + userName + "): failed -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// Switches Inca into the Workbase Mode (reprogramming)
		/// 
		/// In case of an error or if nothing is returned, it writes an error message into the console.
		/// </summary>
		public virtual bool SwitchToWorkbase()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("switchToWorkbase");
				call(method);
				// As in SwitchToDataSet, reading the result only serves to surface errors as
				// false.
				de.dorsavel.types.Identifiable aROResult = method.ResultRemoteObject; //just for testcases
				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SwitchToWorkbase(): failed -> APIError: " + ex);
			}
			return false;
		}
		
		/// <summary>
		/// Returns the name of this tool for registration with the CDMEnvironment
		/// 
		/// </summary>
		public override System.String ToolName()
		{
			// Always the fixed name, whatever name was passed to the constructor.
			return Inca.getToolName();
		}

		/// <summary>
		/// Checks if the drive recorder is activated. 
		/// 
		/// </summary>
		public virtual bool GetDriveRecorderMode()
		{
			try
			{
				// The remote selector is "isDriveRecorderEnabled"; false can also mean the query
				// failed.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("isDriveRecorderEnabled");
				call(method);
				return method.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetDriveRecorderMode(): failed. -> APIError: " + ex);
			}
			return false;
		}
		
		/// <summary>
		/// Checks if the dataset egineering mode index alignment is left.
		/// If true, Inca C represents the behavior of Inca 5.
		/// 
		/// </summary>
		public virtual bool IsIndexAlignmentLeft()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("isIndexAlignmentLeft");
				call(method);
				return method.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".IsIndexAlignmentLeft(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// Gets the value of the API option given by String.
		/// </summary>
		/// <param name="aParameterString">
		/// </param>
		public virtual String GetOption(System.String aParameterString)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getAPIOption:");
				method.appendParameter(aParameterString);
				call(method);
				return method.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetOption(): failed. -> APIError: " + ex);
			}
			return null;
		}
		
		/// <summary>
		/// Gets the current value of the state given by String.
		/// </summary>
		/// <param name="aParameterString">
		/// aParameterString: Name of State
		/// </param>
		public virtual String GetState(System.String aParameterString)
		{
			try
			{
				// This sends the same remote selector as GetOption; option and state names are
				// resolved by the tool.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getAPIOption:");
				method.appendParameter(aParameterString);
				call(method);
				return method.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetState(): failed. -> APIError: " + ex);
			}
			return null;
		}

		/// <summary>
		/// Sets the value of the API option given by String after checking for validity.
		/// Example: tool.SetOption("MeasureAndCalibrate: DAQModeMCE");
		/// </summary>
		/// <param name="aParameterString">
		/// </param>
		public virtual bool SetOption(System.String aParameterString)
		{
			try
			{
				// The single string holds both name and value, as in the example
				// "MeasureAndCalibrate: DAQModeMCE"; the tool checks it and returns the verdict.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("setAPIOption:");
				method.appendParameter(aParameterString);
				call(method);
				return method.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SetOption(): failed. -> APIError: " + ex);
			}
			return false;
		}


		/// <summary>
		/// Gets the information regarding the API option given by String.
		/// </summary>
		/// <param name="aParameterString">
		/// </param>
		public virtual String GetOptionInformation(System.String aParameterString)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getAPIOptionInformation:");
				method.appendParameter(aParameterString);
				call(method);
				return method.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetOptionInformation(): failed. -> APIError: " + ex);
			}
			return null;
		}


		/// <summary>
		/// Gets the information regarding the state given by String.
		/// </summary>
		/// <param name="aParameterString">
		/// aParameterString: Name of State
		/// </param>
		public virtual String GetStateInformation(System.String aParameterString)
		{
			try
			{
				// Uses the same remote selector as GetOptionInformation.
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getAPIOptionInformation:");
				method.appendParameter(aParameterString);
				call(method);
				return method.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetStateInformation(): failed. -> APIError: " + ex);
			}
			return null;
		}


		object Inca_Dispatch.GetAllSystemDescriptions()
		{
			// COM clients cannot receive typed .NET arrays directly, so arrays go through
			// Adapter.ToObject; a null array stays null for the caller.
			return cebra.toolAPI.Adapter.ToObject(GetAllSystemDescriptions());
		}

		object Inca_Dispatch.GetCurrentDataBase()
		{
			// Single objects are returned as they are, since they are COM-visible themselves.
			return GetCurrentDataBase();
		}

		object Inca_Dispatch.GetRecordingFileFormats()
		{
			return cebra.toolAPI.Adapter.ToObject(GetRecordingFileFormats());
		}

		object Inca_Dispatch.GetRecordingFileFormatsInternal()
		{
			return cebra.toolAPI.Adapter.ToObject(GetRecordingFileFormatsInternal());
		}

		object Inca_Dispatch.GetSystemDescription(string aName)
		{
			return GetSystemDescription(aName);
		}

		object Inca_Dispatch.OpenDataBase(string dataBase)
		{
			return OpenDataBase(dataBase);
		}

		/// <summary>
		/// The members below come from the base class and are only exposed through the dispatch
		/// interface here.
		/// </summary>
		object Inca_Dispatch.GetAllToolboxNames()
		{
			return cebra.toolAPI.Adapter.ToObject(GetAllToolboxNames());
		}

		object Inca_Dispatch.GetCDMToolbox()
		{
			return GetCDMToolbox();
		}

		object Inca_Dispatch.GetLicenseManager()
		{
			return GetLicenseManager();
		}

		object Inca_Dispatch.GetOpenedExperiment()
		{
			return GetOpenedExperiment();
		}

		object Inca_Dispatch.GetOpenedExperimentView()
		{
			return GetOpenedExperimentView();
		}

		object Inca_Dispatch.WaitMessage(string text)
		{
			return WaitMessage(text);
		}
	}
}
