/*
 * Declares the late-bound COM contract for the tool application itself, reached by name through
 * IDispatch. Its members cover database and workbase switching, application paths and options, and
 * locking of tool and database. They also cover message-box and logging switches, monitor output,
 * and access to opened experiments, which are returned as IDispatch pointers for further
 * late-bound calls.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// Set up as a pure dispinterface visible to COM, like the experiment interface, so members are
    /// invoked only through IDispatch by name.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Inca_Dispatch
    {
        string APIVersion();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllSystemDescriptions();

        int GetCurrentASAMMCD3Mode();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCurrentDataBase();

        string GetDataBasePath();

        double GetPollingCycleTimeTS();

        /// <summary>
        /// The four recording-format members have the same signatures as on
        /// IncaOnlineExperiment_Dispatch, so a client can query them from either object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetRecordingFileFormats();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetRecordingFileFormatsInternal();

        string GetPrimaryRecordingFormatID();

        string GetPrimaryRecordingFormatFileExtension();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetSystemDescription(string aName);

        bool IsWorkbaseActive();

        /// <summary>
        /// Takes the database as a string and returns an IDispatch pointer, the same result kind
        /// that GetCurrentDataBase returns.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object OpenDataBase(string dataBase);

        bool RegisterASAP3ProcId(int aProgId);

        bool SendASAP3Status(int aStat);

        bool ExistsValidMCELicense();

        bool SwitchToDataSet();

        bool SwitchToUserNamed(string userName);

        bool SwitchToWorkbase();

        string ToolName();

        bool GetDriveRecorderMode();

        bool IsIndexAlignmentLeft();

        string GetOption(string aParameterString);

        string GetState(string aParameterString);

        bool SetOption(string aParameterString);

        string GetOptionInformation(string aParameterString);

        string GetStateInformation(string aParameterString);

        bool AddMenuButton(string aMenuButtonName, string aMenuName, string aViewName);

        bool ClearMonitor();

        bool CloseDatabase();

        bool CloseTool();

        int CreateSeed();

        bool DisconnectFromTool();

        /// <summary>
        /// Exit and the four Switch… members return void, so a COM caller gets no success flag from
        /// them, unlike the bool-returning members.
        /// </summary>
        void Exit(int exitNumber);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllToolboxNames();

        string GetApplicationDataPath();

        string GetApplicationLanguage();

        string GetApplicationProgramPath();

        string GetApplicationSharedPath();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCDMToolbox();

        string GetCurrentVersion();

        string GetDORSAVELLogFilePath();

        string GetDORSAVELManualPath();

        string GetDORSAVELTempPath();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetLicenseManager();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetOpenedExperiment();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetOpenedExperimentView();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsDatabaseLocked();

        bool IsToolErrorAvailable();

        bool IsToolLocked();

        bool LockDatabase();

        bool LockTool();

        bool PermitMessageBoxes();

        string ProgId();

        bool SuppressMessageBoxes();

        void SwitchCatchWalkbackOff();

        void SwitchCatchWalkbackOn();

        void SwitchLoggingOff();

        void SwitchLoggingOn();

        bool UnlockDatabase();

        bool UnlockTool();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object WaitMessage(string text);

        bool WriteMonitorLogFileToPath(string pathName);

        bool WriteMonitorLogFileToPathUsingFileName(string pathName, string fileName);

        bool WriteReadyToMonitor();

        bool WriteToMonitor(string text);

        /// <summary>
        /// Redeclared so that Equals and GetHashCode are reachable as dispatch members of this
        /// interface.
        /// </summary>
        bool Equals(object hndl);

        int GetHashCode();
    }
}
