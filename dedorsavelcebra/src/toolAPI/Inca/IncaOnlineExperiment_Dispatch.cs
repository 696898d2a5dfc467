/*
 * Declares the late-bound COM contract for an online experiment, as an interface whose members COM
 * clients reach by name through IDispatch. Its members cover recording setup (file name, path,
 * format and header fields), recording starts that combine manual, trigger-string and time
 * arguments, and measurement control. They also cover solver integrator settings and lookup of
 * calibration, measure and experiment elements, either globally or within a device object passed
 * back in. Results that are not plain strings, numbers or booleans come back either as VARIANTs or
 * as IDispatch pointers, depending on each member's return attribute.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// ComVisible(true) exposes the interface to COM. InterfaceIsIDispatch makes it a pure
    /// dispinterface, so clients get no vtable and reach each member only through IDispatch::Invoke
    /// by name or DISPID. Renaming or removing a member breaks any client that calls it by that
    /// name.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IncaOnlineExperiment_Dispatch
    {
        /// <summary>
        /// The eight format members are get-only string properties. Through IDispatch each becomes
        /// a property-get with no matching put, so a client can read them but not assign them.
        /// </summary>
        string DORSAVEL_BINARY { get; }
        string DIADEM_ATF { get; }
        string DORSAVEL_ASCII { get; }
        string DORSAVEL_GROUPASCII { get; }
        string MATLAB_MFILE { get; }
        string FAMOS_RECORD { get; }
        string DORSAVEL_MDF { get; }
        string DORSAVEL_MDF4 { get; }

        bool ChangeWorkingData(string aDataSetName);

        bool CheckRecordingTriggerFormula(string triggerString);

        /// <summary>
        /// Parameters prefixed dispatch_ are typed object, which the interop marshaler takes as a
        /// VARIANT. The declaration therefore accepts any COM value here; nothing in the signature
        /// limits it to a dispatch object.
        /// </summary>
        bool ClearRecordingStateOf(object dispatch_aMeasureDataItem);

        bool GetAcquisitionState();

        int GetActualRecordingTimeMs();

        /// <summary>
        /// UnmanagedType.Struct returns the object as a VARIANT, which is the default for object,
        /// stated explicitly here. The caller gets whatever the VARIANT holds and has to check its
        /// type before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllActiveMeasureLabels();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllActiveCalibrationLabels();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllActiveCalibrationLabelsInViews();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllPossibleTriggerOperators();

        int GetGlobalMeasureStateIndex();

        string GetGlobalMeasureStateLabel();

        int GetLastTSMessageCategoryBuffered(bool aBool);

        string GetLastTSMessageStringBuffered(bool aBool);

        bool GetRecordingFileAutoincrementFlag();

        string GetRecordingFileFormat();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetRecordingFileFormats();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetRecordingFileFormatsInternal();

        string GetPrimaryRecordingFormatID();

        string GetPrimaryRecordingFormatFileExtension();

        string GetRecordingFileName();

        string GetRecordingFileNameTemplate();

        string GetLastRecordingFileName();

        string GetRecordingHeaderComment();

        string GetRecordingHeaderCompany();

        string GetRecordingHeaderDefaultComment();

        string GetRecordingHeaderProject();

        string GetRecordingHeaderUser();

        string GetRecordingHeaderVehicle();

        string GetRecordingPathName();

        int GetRemainingRecordingTimeMs();

        string GetStateOf(object dispatch_anExperimentDataItem);

        bool InitializeHardware();

        bool InitializeHardwareWithECUReset();

        bool IsIncaOnlineExperiment();

        bool IsMeasureLabelActive(string measureLabel, object dispatch_device);

        /// <summary>
        /// Returns a double, while GetActualRecordingTimeMs and GetRemainingRecordingTimeMs return
        /// int. The declarations alone do not show that the two families use the same unit, so
        /// callers should not mix them without checking.
        /// </summary>
        double RecordingTimeActual();

        double RecordingTimeRemaining();

        /// <summary>
        /// IDispatch binds by name and has no overloading, so each start/stop combination gets its
        /// own RecordWith name rather than an overload. Trigger conditions are plain strings and
        /// pre/post times are doubles. When one method takes several doubles, a swapped pre-trigger
        /// and post-trigger time compiles and marshals without complaint.
        /// </summary>
        bool RecordWithDuration(double duration);

        bool RecordWithManualStartPreTimeManualStop(double preTriggerTime);

        bool RecordWithManualStartPreTimePostTime(double preTriggerTime, double postTriggerTime);

        bool RecordWithManualStartPreTimeStopTrigger(double preTriggerTime, string stopTriggerString);

        bool RecordWithManualStartPreTimeStopTriggerPostTime(double preTriggerTime, string stopTriggerString, double postTriggerTime);

        bool RecordWithManualStop();

        bool RecordWithManuelStop();

        bool RecordWithStartTriggerDuration(string startTriggerString, double duration);

        bool RecordWithStartTriggerManualStop(string startTriggerString);

        bool RecordWithStartTriggerPreTimeManualStop(string startTriggerString, double preTriggerTime);

        bool RecordWithStartTriggerPreTimePostTime(string startTriggerString, double preTriggerTime, double postTriggerTime);

        bool RecordWithStartTriggerPreTimeStopTrigger(string startTriggerString, double preTriggerTime, string stopTriggerString);

        bool RecordWithStartTriggerPreTimeStopTriggerPostTime(string startTriggerString, double preTriggerTime, string stopTriggerString, double postTriggerTime);

        bool SendManualStartTrigger();

        bool SendManualStopTrigger();

        bool SetLastRecordingFileName(string fileName);

        /// <summary>
        /// Takes in one call the same kinds of values that SetRecordingFileName,
        /// SetRecordingPathName and SetRecordingFileFormat each take alone, plus a bool flag. All
        /// three strings are positional, so passing them in the wrong order is not caught.
        /// </summary>
        bool SetRecordingFileAttributes(string fileName, string pathName, string formatName, bool state);

        bool SetRecordingFileAutoincrementFlag(bool state);

        bool DisableRecordingFileDateTimeSuffix();

        int GetRecordingRepetitionNumber();

        bool SetRecordingRepetitionNumber(int aNumber);

        bool SetRecordingFileFormat(string formatName);

        bool SetRecordingFileName(string fileName);

        bool SetRecordingFileNameTemplate(string fileName);

        /// <summary>
        /// Arguments are positional in the order comment, user, company, project, vehicle. Since
        /// all five are strings, swapping two of them goes undetected at the call boundary.
        /// </summary>
        bool SetRecordingHeader(string comment, string user, string company, string project, string vehicle);

        bool SetRecordingHeaderComment(string comment);

        bool SetRecordingHeaderCompany(string company);

        bool SetRecordingHeaderProject(string project);

        bool SetRecordingHeaderUser(string user);

        bool SetRecordingHeaderVehicle(string vehicle);

        bool SetRecordingPathName(string pathName);

        bool SetRecordingStateOf(object dispatch_aMeasureDataItem);

        bool SetStateFor(string state, object dispatch_anExperimentDataItem);

        bool SwitchCalibrationAccessOff();

        bool SwitchCalibrationAccessOn();

        bool EnableEtherCATAccess(string aLabel, object dispatch_device);

        bool DisableEtherCATAccess(string aLabel, object dispatch_device);

        bool EnableFULIAccess(string aLabel, object dispatch_device);

        bool DisableFULIAccess(string aLabel, object dispatch_device);

        string GetAsap2NameForDisplayIdentifier(string aDisplayIdentifier, object dispatch_aDevice);

        bool WriteEventComment(string aComment, bool aFlag);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetScenarioNames();

        bool ActivateScenario(string scenarioName);

        /// <summary>
        /// UnmanagedType.IDispatch returns the result as an IDispatch pointer rather than a
        /// VARIANT. The client can then make further late-bound calls on the returned object in the
        /// same way as on this one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMCD3Extensions(string AccessControlModifierKey_DORSAVELEngineering);

        bool IsOdxProjectLoaded();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDiagnosticExtensionsForLoadedODXProject();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOpenLogicalLinks();

        bool PerformODXSnapshot();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllExperimentSolverBlockLabels();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllSolverIntegratorLabels();

        string GetIntegratorNameForSolver(string aLabel);

        double GetIntegratorParameterForSolver(string parameterLabel, string aLabel);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetIntegratorParameterLabels();

        bool IsExperimentLocked();

        bool IsMeasurementRunning();

        bool IsOnlineExperiment();

        bool LockExperiment();

        /// <summary>
        /// The five SetIntegrator…ForSolver methods share the signature label, dt, h and differ
        /// only by name. Because dt and h are both doubles, reversing them is accepted silently.
        /// </summary>
        bool SetIntegratorAdamsMoulton2ForSolver(string aLabel, double dt, double h);

        bool SetIntegratorEulerForSolver(string aLabel, double dt, double h);

        bool SetIntegratorHeunForSolver(string aLabel, double dt, double h);

        bool SetIntegratorMulstep2ForSolver(string aLabel, double dt, double h);

        /// <summary>
        /// The parameter label comes before the solver label, in the same order as in
        /// GetIntegratorParameterForSolver. Keep the two in step, since both arguments are strings
        /// and a swap is not caught.
        /// </summary>
        bool SetIntegratorParameterForSolver(string parameterLabel, string aLabel, double value_Renamed);

        bool SetIntegratorRungeKutta4ForSolver(string aLabel, double dt, double h);

        bool StartMeasurement();

        bool StopMeasurement();

        bool StopMeasurementAndSaveToFile(string fileName, string fileFormat);

        bool StopMeasurementAndSave();

        bool StopMeasurementAndSaveAs(string fileName);

        bool UnlockExperiment();

        /// <summary>
        /// The Browse… methods return a VARIANT, while the Get…Element methods further down return
        /// an IDispatch pointer. Code that switches from one family to the other has to handle a
        /// different result kind.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCalibrationElement(string name);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCalibrationElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCaseInsensitiveCalibrationElement(string name);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCaseInsensitiveCalibrationElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCaseInsensitiveExperimentElement(string name);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCaseInsensitiveExperimentElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCaseInsensitiveMeasureElement(string name);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseCaseInsensitiveMeasureElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseExperimentElement(string name);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseExperimentElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseMeasureElement(string name);

        [return: MarshalAs(UnmanagedType.Struct)]
        object BrowseMeasureElementInDevice(string name, object dispatch_device);

        int CheckTypeForElementNameInDevice(string aLabelName, object dispatch_aDevice);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllCalibrationElements();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllCalibrationElementsInDevice(object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllDevices();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllExperimentElements();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllExperimentElementsInDevice(object dispatch_device);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllMeasureElements();

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllMeasureElementsInDevice(object dispatch_device);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCalibrationElement(string name);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCalibrationElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCalibrationValue(string name);

        /// <summary>
        /// This member and the other device-scoped lookups take the device as a VARIANT object, but
        /// their parameter is named dispatch_dev here and dispatch_device elsewhere. Through
        /// IDispatch, clients that pass arguments positionally are unaffected by that difference in
        /// parameter names.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCalibrationValueInDevice(string name, object dispatch_dev);

        string GetDefaultRasterForMeasureElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDevice(string name);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExperimentElement(string name);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExperimentElementForCaseInsensitiveLabel(string name);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExperimentElementForCaseInsensitiveLabelInDevice(string name, object dispatch_dev);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExperimentElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMeasureElement(string name);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMeasureElementInDevice(string name, object dispatch_device);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMeasureValue(string name);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMeasureValueInDevice(string name, object dispatch_dev);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMeasureValueWithAcquisitionRate(string name, string acquisitionRate);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMeasureValueWithAcquisitionRateInDevice(string name, string acquisitionRate, object dispatch_dev);

        /// <summary>
        /// All three arguments and the result are explicitly marshaled as VARIANTs. A client can
        /// therefore pass any VARIANT content for the device, raster and measurement name
        /// arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMeasurementsWithRCI2([MarshalAs(UnmanagedType.Struct)] object devNames, [MarshalAs(UnmanagedType.Struct)] object rasterNames, [MarshalAs(UnmanagedType.Struct)] object messNames);

        bool GetRecordingState();

        bool IsExperiment();

        bool PauseRecording();

        bool StartRecording();

        bool StopAndDiscardRecording();

        /// <summary>
        /// Takes file name and format as two positional strings, in the same order as
        /// StopMeasurementAndSaveToFile and ConvertMdfFile.
        /// </summary>
        bool StopRecording(string fileName, string fileFormat);

        bool StopRecordingAndSave();

        bool StopRecordingAndSaveAs(string fileName);

        bool ConvertMdfFile(string fileName, string fileFormat);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetHWDevicesFlat(object dispatch_aHWConfig);

        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDependentCommonAxisConsumers(string elementName);

        /// <summary>
        /// Error details come from three separate dispatch calls: IsToolErrorAvailable,
        /// GetToolErrorCode and GetToolErrorMessage. No single call returns code and message
        /// together.
        /// </summary>
        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsAbstractDevice();

        bool IsExperimentDataItem();

        bool IsExperimentDevice();

        bool IsExperimentElement();

        bool IsToolErrorAvailable();

        bool IsUserInterface();

        /// <summary>
        /// Redeclaring these System.Object members makes them dispatch members. Objects inherit
        /// them anyway, but only members declared on this interface can be reached through it.
        /// Equals takes its argument as a VARIANT.
        /// </summary>
        bool Equals(object hndl);

        int GetHashCode();
    }
}
