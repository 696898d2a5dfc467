using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using IncaCOM.de.dorsavel.AccessControl;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;

using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca {
    /// <summary>
    /// COM-visible wrapper around a remote online experiment. ClassInterfaceType.None means no
    /// class interface is generated, so COM clients reach members only through the implemented
    /// interfaces. The ProgId and Guid are what clients and the registry use to find the class, so
    /// changing either breaks existing registrations. Almost every member follows one pattern:
    /// build an InstanceMethodCall that names a remote selector, append the arguments, send it with
    /// call, then read a typed result. Failures are logged and replaced by a fallback value, so a
    /// result of false, 0 or null can be a genuine answer or a failed call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("Inca.IncaOnlineExperiment")]
    [Guid("04581262-6540-452F-A371-F63F1BA65D91")]
    public class IncaOnlineExperiment : OnlineExperiment,  IncaOnlineExperiment_Dispatch {

        /// <summary>
        /// Hands the sender and remote handle to the base class. This class adds no fields of its
        /// own.
        /// </summary>
        public IncaOnlineExperiment(ClientSender sender, de.dorsavel.types.Identifiable h) : base(sender, h) { }
	
        /// <summary>
        /// Activates the specified working page.
        /// </summary>
        /// <param name="aDataSetName">
        /// Name of working page, that shall be activated.
        /// </param>
        public virtual Boolean ChangeWorkingData(System.String aDataSetName) {
        // The selector changeToDataSet: takes the page name as its only argument. The name is also
        // concatenated into the log entry, where null appears as empty text.
        try { 
            InstanceMethodCall call = createInstanceMethodCall("changeToDataSet:");
            call.appendParameter(aDataSetName);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".ChangeWorkingData("+aDataSetName+"): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Checks trigger string.
        /// </summary>
        /// <param name="triggerString"> Trigger formula (start or stop trigger formula of standard form) </param>
        /// <returns>
        /// True, if string is a valid trigger formula. False otherwise.
        /// </returns>
        public virtual Boolean CheckRecordingTriggerFormula(System.String triggerString) {
        // False covers both an invalid formula and a failed call. Only the log tells them apart.
        try { 
            InstanceMethodCall call = createInstanceMethodCall("isValidRecordingTriggerFormula:");
            call.appendParameter(triggerString);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".CheckRecordingTriggerFormula(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Counterpart of SetRecordingStateOf. The item is the only argument, and any failure
        /// returns false.
        /// </summary>
        public virtual Boolean ClearRecordingStateOf(MeasureDataItem aMeasureDataItem) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("clearRecordingStateOf:");
            call.appendParameter(aMeasureDataItem);
            this.call(call);
                return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".ClearRecordingStateOf(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Returns information about state of INCA measurements and calibrations
        /// </summary>
        /// <returns>
        /// True, if trigger conditions have been detected and measurements are being acquired.
        /// </returns>
        public virtual Boolean GetAcquisitionState() {
        // False also results when the call fails, so it does not prove that acquisition has
        // stopped.
        try { 
            InstanceMethodCall call = createInstanceMethodCall("isAcquisitionRunning");
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetAcquisitionState(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Yields actual recording length in ms.
        /// </summary>
        public virtual Int32 GetActualRecordingTimeMs() {
        // Returns 0 on failure, which looks the same as a recording time of 0 ms.
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getActualRecordingTimeMs");
            this.call(call);
            return call.ResultInteger;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetActualRecordingTimeMs(): failed. -> APIError: " + e); }
            return 0;
        }
    
        /// <summary>
        /// Wraps the remote collection result and copies it into a string array. The catch clauses
        /// must stay most specific first, because C# rejects a general Exception clause placed
        /// before narrower ones. All three paths return null; only the log text differs.
        /// </summary>
        public virtual System.String[] GetAllActiveMeasureLabels() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getAllActiveMeasureLabels");
            this.call(call);
            OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
            return getStringsFromCollection(col);
        } catch ( NullHandleException ) { logEntry(GetType().FullName + ".GetAllActiveMeasureLabels(): failed :-)");
        } catch ( ErrorResultException e ) { logEntry(GetType().FullName + ".GetAllActiveMeasureLabels(): failed -> APIError" + e);
        } catch (Exception) { logEntry(GetType().FullName + ".GetAllActiveMeasureLabels(): failed."); }
            return null;
        }
    
        /// <summary>
        /// Same collection pattern as GetAllActiveMeasureLabels; null on any failure.
        /// </summary>
        public virtual System.String[] GetAllActiveCalibrationLabels() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getAllActiveCalibrationLabels");
            this.call(call);
            OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
            return getStringsFromCollection(col);
        } catch ( NullHandleException ) { logEntry(GetType().FullName + ".GetAllActiveCalibrationLabels(): failed :-)");
        } catch ( ErrorResultException e ) { logEntry(GetType().FullName + ".GetAllActiveCalibrationLabels(): failed -> APIError" + e);
        } catch (Exception) { logEntry(GetType().FullName + ".GetAllActiveCalibrationLabels(): failed."); }
            return null;
        }
    
        /// <summary>
        /// Same collection pattern; null on any failure.
        /// </summary>
        public virtual System.String[] GetAllActiveCalibrationLabelsInViews() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getAllActiveCalibrationLabelsInViews");
            this.call(call);
            OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
            return getStringsFromCollection(col);
        } catch ( NullHandleException ) { logEntry(GetType().FullName + ".GetAllActiveCalibrationLabelsInViews(): failed :-)");
        } catch ( ErrorResultException e ) { logEntry(GetType().FullName + ".GetAllActiveCalibrationLabelsInViews(): failed -> APIError" + e);
        } catch (Exception) { logEntry(GetType().FullName + ".GetAllActiveCalibrationLabelsInViews(): failed."); }
            return null;
        }
    
        /// <summary>
        /// Returns the trigger operators to use in general trigger formula
        /// </summary>
        /// <returns>
        /// Array of strings of possible trigger operators. Maybe null in incorrect call or if call of API function has failed.
        /// </returns>
        public virtual System.String[] GetAllPossibleTriggerOperators() {
        // A null result means the call or the collection conversion failed.
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getAllPossibleTriggerOperators");
            this.call(call);
            OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
            return getStringsFromCollection(col);
        } catch ( NullHandleException ) { logEntry(GetType().FullName + ".GetAllPossibleTriggerOperators(): failed :-)");
        } catch ( ErrorResultException e ) { logEntry(GetType().FullName + ".GetAllPossibleTriggerOperators(): failed -> APIError" + e);
        } catch (Exception) { logEntry(GetType().FullName + ".GetAllPossibleTriggerOperators(): failed."); }
            return null;
        }
    
        /// <summary>
        /// Returns -1 on failure, unlike the 0 used by the millisecond getters.
        /// </summary>
        public virtual int GetGlobalMeasureStateIndex() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("globalMeasureStateIndex");
            this.call(call);
            return call.ResultInteger;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetGlobalMeasureStateIndex(): failed. -> APIError: " + e);
        }
            return -1;
        }
    
        /// <summary>
        /// Returns an empty string on failure, not null as the other string getters do. A caller
        /// testing only for null will miss the failure.
        /// </summary>
        public virtual System.String GetGlobalMeasureStateLabel() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("globalMeasureStateLabel");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetGlobalMeasureStateLabel(): failed. -> APIError: " + e);
        }
            return "";
        }

        /// <summary>
        /// Unlike the other getters, this one has no fallback value. After logging, it throws a new
        /// ErrorResultException, so any integer it returns came from the remote side. Callers must
        /// be ready to catch.
        /// </summary>
        public virtual int GetLastTSMessageCategoryBuffered(bool aBool) {
            try {
                InstanceMethodCall call = createInstanceMethodCall("getLastTSMessageCategoryBuffered:");
                call.appendParameter(aBool);
                this.call(call);
                return call.ResultInteger;
            } catch (Exception e) {
                logEntry(GetType().FullName + ".GetLastTSMessageCategoryBuffered(): failed. -> APIError: " + e);
            }
            // Reached only after the catch has logged, because the try path always returns.
            throw new ErrorResultException();
        }

        /// <summary>
        /// Unlike the category getter above, this one returns null on failure instead of throwing.
        /// aBool is passed through as the only argument.
        /// </summary>
        public virtual System.String GetLastTSMessageStringBuffered(bool aBool)
        {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getLastTSMessageStringBuffered:");
            call.appendParameter(aBool);
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetLastTSMessageStringBuffered(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// False on failure, so false alone does not show that autoincrement is off.
        /// </summary>
        public virtual bool GetRecordingFileAutoincrementFlag() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingFileAutoincrementFlag");
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingFileAutoincrementFlag(): failed. -> APIError: " + e);
        }
            return false;
        }
    
        /// <summary>
        /// Null on failure.
        /// </summary>
        public virtual System.String GetRecordingFileFormat() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingFileFormat");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingFileFormat(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// Same collection pattern; null on any failure.
        /// </summary>
        public virtual System.String[] GetRecordingFileFormats() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingFileFormats");
            this.call(call);
            OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
            return getStringsFromCollection(col);
        } catch ( NullHandleException ) { logEntry(GetType().FullName + ".GetRecordingFileFormats(): failed :-)");
        } catch ( ErrorResultException e ) { logEntry(GetType().FullName + ".GetRecordingFileFormats(): failed -> APIError" + e);
        } catch (Exception) { logEntry(GetType().FullName + ".GetRecordingFileFormats(): failed."); }
            return null;
        }

        /// <summary>
        /// Returns the possible formats for back-ups of INCA experiments 
        /// </summary>
        /// <returns>
        /// An array of strings containing the possible formats for back-ups of INCA experiments
        /// </returns>
        public virtual System.String[] GetRecordingFileFormatsInternal()
        {
            // Same collection pattern as GetRecordingFileFormats, with its own selector; null on
            // any failure.
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("getRecordingFileFormatsInternal");
                this.call(call);
                OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
                return getStringsFromCollection(col);
            }
            catch (NullHandleException) { logEntry(GetType().FullName + ".GetRecordingFileFormatsInternal(): failed :-)"); }
            catch (ErrorResultException e){ logEntry(GetType().FullName + ".GetRecordingFileFormatsInternal(): failed -> APIError" + e); }
            catch (Exception) { logEntry(GetType().FullName + ".GetRecordingFileFormatsInternal(): failed."); }
            return null;
        }

        /// <summary>
        /// Returns the primary recording format's ID in use: "ASCII", "ASAM-MDF" or "ASAM-ATF"
        /// </summary>
        public virtual string GetPrimaryRecordingFormatID()
        {
            try
            {
                // Null on failure. The values listed in the summary come from the remote side and
                // are not checked here.
                InstanceMethodCall call = createInstanceMethodCall("getPrimaryRecordingFormatID");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetPrimaryRecordingFormatID(): failed. -> APIError: " + e);
            }
            return null;
        }

        /// <summary>
        /// Returns the primary recording format's file extension in use: "dat", "atf" or "mf4"
        /// </summary>
        public virtual string GetPrimaryRecordingFormatFileExtension()
        {
            try
            {
                // Null on failure, and the extension is passed on exactly as received.
                InstanceMethodCall call = createInstanceMethodCall("getPrimaryRecordingFormatFileExtension");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetPrimaryRecordingFormatFileExtension(): failed. -> APIError: " + e);
            }
            return null;
        }

        /// <summary>
        /// Returns the currently set filename for generated trace files
        /// </summary>
        public virtual System.String GetRecordingFileName()
        {
        try { 
            // Null on failure; compare GetRecordingFileNameTemplate for the template form.
            InstanceMethodCall call = createInstanceMethodCall("getRecordingFileName");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingFileName(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// Returns the currently set filename template for generated trace files (which may contain instructions for autoincrement of filename numerals)
        /// </summary>
        public virtual System.String GetRecordingFileNameTemplate() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingFileNameTemplate");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingFileNameTemplate(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// Null on failure. SetLastRecordingFileName below writes the value through its own
        /// selector.
        /// </summary>
        public virtual System.String GetLastRecordingFileName() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getLastRecordingFileName");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetLastRecordingFileName(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// Returns the current recording header comment
        /// /// </summary>
        public virtual System.String GetRecordingHeaderComment() {
        try { 
            // The header getters each read one field and return null on failure.
            // SetRecordingHeader writes all fields in one call.
            InstanceMethodCall call = createInstanceMethodCall("getRecordingHeaderComment");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingHeaderComment(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// Returns the current recording header company
        /// </summary>
        public virtual System.String GetRecordingHeaderCompany() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingHeaderCompany");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingHeaderCompany(): failed. -> APIError: " + e);
        }
            return null;
        }

        /// <summary>
        /// Returns the current recording header default comment
        /// /// </summary>
        public virtual System.String GetRecordingHeaderDefaultComment() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingHeaderDefaultComment");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingHeaderDefaultComment(): failed. -> APIError: " + e);
        }
            return null;
        }

        /// <summary>
        /// Returns the current recording header project
        /// </summary>
        public virtual System.String GetRecordingHeaderProject() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingHeaderProject");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingHeaderProject(): failed. -> APIError: " + e);
        }
            return null;
        }

        /// <summary>
        /// Returns the current recording header user
        /// </summary>
        public virtual System.String GetRecordingHeaderUser() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingHeaderUser");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingHeaderUser(): failed. -> APIError: " + e); 
        }
            return null;
        }

        /// <summary>
        /// Returns the current recording header vehicle
        /// </summary>
        public virtual System.String GetRecordingHeaderVehicle() {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingHeaderVehicle");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingHeaderVehicle(): failed. -> APIError: " + e);
        }
            return null;
        }

        /// <summary>
        /// Returns the currently set pathname for generated trace files
        /// </summary>
        /// <returns>
        /// The currently set pathname for generated trace files
        /// </returns>
        public virtual System.String GetRecordingPathName()
        {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRecordingPathName");
            this.call(call);
            return call.ResultString;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingPathName(): failed. -> APIError: " + e);
        }
            return null;
        }
    
        /// <summary>
        /// Yields remaining recording length in ms.
        /// </summary>
        public virtual int GetRemainingRecordingTimeMs() {
        // Returns 0 on failure, so 0 alone does not show that the recording time has run out.
        try { 
            InstanceMethodCall call = createInstanceMethodCall("getRemainingRecordingTimeMs");
            this.call(call);
            return call.ResultInteger;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRemainingRecordingTimeMs(): failed. -> APIError: " + e);
        }
            return 0;
        }
    
        /// <summary>
        /// The selector speaks of measure objects, but any ExperimentDataItem is accepted and
        /// passed on unchanged. Null on failure.
        /// </summary>
        public virtual String GetStateOf(ExperimentDataItem anExperimentDataItem) {
        try {
            InstanceMethodCall call = createInstanceMethodCall("getStateOfMeasureObject:");
            call.appendParameter(anExperimentDataItem);
            this.call(call);
            return call.ResultString;
        } catch (Exception e)
        { logEntry(GetType().FullName + ".GetStateOf(): failed. -> APIError: " + e);
        }
            return null;
        }

		/// <summary>
		/// Maps a remote object to the most specific device wrapper. The tests run in the order
		/// shown and the first match wins. Anything unmatched is left to the base class. A new
		/// device type must be tested before the base fallback to take effect. An exception in any
		/// test or constructor is logged and yields null, not the base result.
		/// </summary>
		protected internal override ExperimentDevice identifyExperimentDevice(de.dorsavel.types.Identifiable obj) {
			try{
				if(isXXX(obj, "KWP2000Device")) return new KWP2000Device(this, obj);
				if(isXXX(obj, "CarbDevice")) return new CarbDevice(this, obj);
				if(isXXX(obj, "WorkbaseDevice")) return new WorkbaseDevice(this, obj);
				return base.identifyExperimentDevice(obj);
			} catch (System.Exception e) { logEntry(GetType().FullName + ".identifyExperimentDevice(): failed -> APIError: " + e); }
			return null;
		}
        
        public virtual Boolean InitializeHardware() {
        try { 
            // False on failure. The variant with ECU reset differs only in its selector.
            InstanceMethodCall call = createInstanceMethodCall("initializeHardware");
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".InitializeHardware(): failed. -> APIError: " + e); }
            return false;
        }
        
        public virtual Boolean InitializeHardwareWithECUReset() {
        try { 
            // Separate selector from InitializeHardware; the same false-on-failure rule applies.
            InstanceMethodCall call = createInstanceMethodCall("initializeHardwareWithECUReset");
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".InitializeHardwareWithECUReset(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Always true here. This lets code holding the base type recognise this subclass without a
        /// type test.
        /// </summary>
        public override bool IsIncaOnlineExperiment() {
            return true;
        }

        /// <summary>
        /// Label, then device, in keyword order. False covers an inactive label and a failed call
        /// alike.
        /// </summary>
        public virtual Boolean IsMeasureLabelActive(String measureLabel, ExperimentDevice device) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("isMeasureLabelActive:device:");
            call.appendParameter(measureLabel);
            call.appendParameter(device);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".IsMeasureLabelActive("+measureLabel+"," + device.GetType().FullName + "): failed. -> APIError: " + e);
        }
            return false;
        }

        /// <summary>
        /// Yields actual recording timer state in s.
        /// </summary>
        public virtual float RecordingTimeActual() { return 0f; }

        /// <summary>
        /// Yields remaining recording timer state in s
        /// </summary>
        public virtual float RecordingTimeRemaining() { return 0f; }

        /// <summary>
        /// Records for predefined duration
        /// </summary>
        /// <param name="duration">Duration of recording in s</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithDuration(double duration)
        {
            try
            {
                // Duration is in seconds and sent unchanged as a double. True means the start was
                // accepted, not that the recording has finished.
                InstanceMethodCall call = createInstanceMethodCall("recordWithDuration:");
                call.appendParameter(duration);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithDuration(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with MANUAL start and manual stop
        /// </summary>
        /// <param name="preTriggerTime">Time in s before start trigger, to be included into the recorded signal (generally called pretrigger time</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithManualStartPreTimeManualStop(double preTriggerTime)
        {
            try
            {
                // Only the pre-trigger time is sent; the stop is left to a later manual trigger.
                InstanceMethodCall call = createInstanceMethodCall("recordWithManualStartPreTimeManualStop:");
                call.appendParameter(preTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithManualStartPreTimeManualStop(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with MANUAL start and manual stop
        /// </summary>
        /// <param name="preTriggerTime"> Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <param name="postTriggerTime">Time in s for acquisition of measured data after stop trigger (postrigger time)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithManualStartPreTimePostTime(double preTriggerTime, double postTriggerTime)
        {
            try
            {
                // Pre-trigger time, then post-trigger time, one argument per keyword in keyword
                // order.
                InstanceMethodCall call = createInstanceMethodCall("recordWithManualStartPreTime:postTime:");
                call.appendParameter(preTriggerTime);
                call.appendParameter(postTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithManualStartPreTimePostTime(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with MANUAL start and trigger-based stop
        /// </summary>
        /// <param name="preTriggerTime">Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <param name="stopTriggerString">Trigger formula (stop trigger formula of extended standard form)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithManualStartPreTimeStopTrigger(double preTriggerTime, String stopTriggerString)
        {
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("recordWithManualStartPreTime:stopTrigger:");
                call.appendParameter(preTriggerTime);
                call.appendParameter(stopTriggerString);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithManualStartPreTimeStopTrigger(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with MANUAL start and trigger-based stop
        /// </summary>
        /// <param name="preTriggerTime">Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <param name="stopTriggerString">Trigger formula (stop trigger formula of extended standard form)</param>
        /// <param name="postTriggerTime">Time in S for acquisition of measured data after stop trigger (postrigger time)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithManualStartPreTimeStopTriggerPostTime(double preTriggerTime, String stopTriggerString, double postTriggerTime)
        {
            try
            {
                // Here the keyword order, pre-time, stop formula, post-time, matches the parameter
                // order, so the appends mirror the signature.
                InstanceMethodCall call = createInstanceMethodCall("recordWithManualStartPreTime:stopTrigger:postTime:");
                call.appendParameter(preTriggerTime);
                call.appendParameter(stopTriggerString);
                call.appendParameter(postTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithManualStartPreTimeStopTriggerPostTime(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with MANUAL trigger start and manual stop
        /// </summary>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithManualStop()
        {
            try
            {
                // No arguments; both start and stop are left to manual triggers.
                InstanceMethodCall call = createInstanceMethodCall("recordWithManualStop");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithManualStop(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with MANUAL trigger start and manual stop
        /// </summary>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithManuelStop()
        {
            // Alias of RecordWithManualStop, with the same selector and the same result.
            return RecordWithManualStop();
        }

        /// <summary>
        /// Records with trigger-based start and predefined duration of recording
        /// </summary>
        /// <param name="startTriggerString">Trigger formula (start trigger formula of extended standard form) which must be true for start of measured data acquisition</param>
        /// <param name="duration">Duration of recording in s</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithStartTriggerDuration(String startTriggerString, double duration)
        {
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("recordWithStartTrigger:duration:");
                // Start formula, then duration in seconds, in keyword order.
                call.appendParameter(startTriggerString);
                call.appendParameter(duration);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithStartTriggerDuration(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with trigger-based start with and manual stop
        /// </summary>
        /// <param name="startTriggerString">Trigger formula (start trigger formula of extended standard form) which must be true for start of measured data acquisition</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithStartTriggerManualStop(String startTriggerString)
        {
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("recordWithStartTriggerManualStop:");
                // The start formula is the only argument. CheckRecordingTriggerFormula can
                // validate it beforehand.
                call.appendParameter(startTriggerString);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithStartTriggerManualStop(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with trigger-based start, manual stop and defined pre-trigger time
        /// </summary>
        /// <param name="startTriggerString">Trigger formula (start trigger formula of extended standard form) which must be true for start of measured data acquisition</param>
        /// <param name="preTriggerTime">Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithStartTriggerPreTimeManualStop(String startTriggerString, double preTriggerTime)
        {
            try
            {
                // The selector names the manual stop before the pre-trigger time. The arguments
                // follow the keywords that take values: start formula, then time.
                InstanceMethodCall call = createInstanceMethodCall("recordWithStartTriggerManualStop:preTime:");
                call.appendParameter(startTriggerString);
                call.appendParameter(preTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithStartTriggerPreTimeManualStop(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with trigger-based start, predefined post-trigger time and defined pre-trigger time
        /// </summary>
        /// <param name="startTriggerString">Trigger formula (start trigger formula of extended standard form) which must be true for start of measured data acquisition</param>
        /// <param name="preTriggerTime">Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <param name="postTriggerTime">Time in s for acquisition of measured data after stop trigger (postrigger time)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithStartTriggerPreTimePostTime(String startTriggerString, double preTriggerTime, double postTriggerTime)
        {
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("recordWithStartTrigger:preTime:postTime:");
                // Start formula, pre-trigger time, post-trigger time, matching both the keyword
                // and the parameter order.
                call.appendParameter(startTriggerString);
                call.appendParameter(preTriggerTime);
                call.appendParameter(postTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithStartTriggerPreTimePostTime(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with trigger-based start, trigger-based stop and defined pre-trigger time
        /// </summary>
        /// <param name="startTriggerString">Trigger formula (start trigger formula of extended standard form) which must be true for start of measured data acquisition</param>
        /// <param name="stopTriggerString">Trigger formula (stop trigger formula of extended standard form)</param>
        /// <param name="preTriggerTime">Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithStartTriggerPreTimeStopTrigger(String startTriggerString, double preTriggerTime, String stopTriggerString)
        {
            try
            {
                // Arguments follow the keyword order of the selector: start formula, stop formula,
                // then pre-trigger time. This differs from the parameter order of the method.
                // Reordering them to match the signature would send each value to the wrong
                // keyword.
                InstanceMethodCall call = createInstanceMethodCall("recordWithStartTrigger:stopTrigger:preTime:");
                call.appendParameter(startTriggerString);
                call.appendParameter(stopTriggerString);
                call.appendParameter(preTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithStartTriggerPreTimeStopTrigger(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Records with trigger-based start, trigger-based stop, defined pre-trigger time and defined post-trigger time
        /// </summary>
        /// <param name="startTriggerString">Trigger formula (start trigger formula of extended standard form) which must be true for start of measured data acquisition</param>
        /// <param name="preTriggerTime">Time in s for acquisition of measured data before start trigger, to be included into the recorded signal
        ///(generally called pretrigger time)</param>
        /// <param name="stopTriggerString">Trigger formula (stop trigger formula of extended standard form)</param>
        /// <param name="postTriggerTime">Time in s for acquisition of measured data after stop trigger (postrigger time)</param>
        /// <returns>True: recording succesfully started; False: error while start of recording</returns>
        public virtual bool RecordWithStartTriggerPreTimeStopTriggerPostTime(String startTriggerString, double preTriggerTime, String stopTriggerString, double postTriggerTime)
        {
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("recordWithStartTrigger:stopTrigger:preTime:postTime:");
                // Same keyword-driven order as the method above: both formulas first, then
                // pre-trigger time, then post-trigger time, unlike the parameter order of the
                // signature.
                call.appendParameter(startTriggerString);
                call.appendParameter(stopTriggerString);
                call.appendParameter(preTriggerTime);
                call.appendParameter(postTriggerTime);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".RecordWithStartTriggerPreTimeStopTriggerPostTime(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Initiates recording start
        /// </summary>
        public virtual Boolean SendManualStartTrigger()
        {
            try
            {
                // The remote selector is forceStartTrigger. False on failure.
                InstanceMethodCall call = createInstanceMethodCall("forceStartTrigger");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".SendManualStartTrigger(): failed. -> APIError: " + e);
            }
            return false;
        }
        
        /// <summary>
        /// Initiates recording stop
        /// </summary>
        public virtual Boolean SendManualStopTrigger()
        {
        try { 
            // Counterpart of forceStartTrigger. False on failure.
            InstanceMethodCall call = createInstanceMethodCall("forceStopTrigger");
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SendManualStopTrigger(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Sets the filename to use for recordings (traces).
        /// </summary>
        public virtual Boolean SetLastRecordingFileName(String fileName)
        {
        try { 
            // Uses the setLastRecordingFileName: selector, not setRecordingFileName:. The two
            // setters reach different remote methods.
            InstanceMethodCall call = createInstanceMethodCall("setLastRecordingFileName:");
            call.appendParameter(fileName);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetLastRecordingFileName(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Sets the pathname and filename for generated trace files (which may contain instructions for autoincrement of filename numerals)
        /// </summary>
        /// <param name="fileName"> File name to be used </param>
        public virtual Boolean SetRecordingFileAttributes(System.String fileName, System.String pathName, System.String formatName, Boolean state)
        {
        try { 
            // Four keywords take four arguments, appended in keyword order: file name, path,
            // format, autoincrement flag. This one call sets all four, while the single-value
            // setters below each send one.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingFileName:path:format:autoincrementFlag:");
            call.appendParameter(fileName);
            call.appendParameter(pathName);
            call.appendParameter(formatName);
            call.appendParameter(state);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingFileAttributes(): failed. -> APIError: " + e);
        }
            return false;
        }

        /// <summary>
        /// Sets a recording file's autoincrement flag (e.g. True: 'rec.dat' -> 'rec_1.dat' -> 'rec_2.dat' ...)
        /// </summary>
        /// <param name="state"> Recording file's autoincrement flag</param>
        public virtual Boolean SetRecordingFileAutoincrementFlag(Boolean state)
        {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingFileAutoincrementFlag:");
            call.appendParameter(state);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingFileAutoincrementFlag(): failed. -> APIError: " + e);
        }
            return false;
        }

       /// <summary>
       /// Disables the "yyyyddmm hhmmss" suffix of the trace file name for all recordings
       /// and ensures to repeatedly write into the same measurement file.
       /// This overrides all measurement file or recording settings!
       /// (elsewhere set by MC Toolchain's INCA(COM) API: e.g. setRecordingTemplate(), setRecordingFileAutoincrementFlag(), setRecordingFormat() )
       /// </summary>
       public virtual Boolean DisableRecordingFileDateTimeSuffix()
        {
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("disableRecordingFileDateTimeSuffix");
                // Takes no arguments. Per the summary, it overrides file-name, autoincrement and
                // format settings made through the other setters, so the order of calls against
                // those setters decides which settings remain.
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".DisableRecordingFileDateTimeSuffix(): failed. -> APIError: " + e);
            }
            return false;
        }

        /// <summary>
        /// Returns the repetition number to use in multiple recordings when trigger formulas with repetition number are used.
        /// </summary>
        public virtual int GetRecordingRepetitionNumber() {
        try { 
            // Returns 0 on failure.
            InstanceMethodCall call = createInstanceMethodCall("getRecordingRepetitionNumber");
            this.call(call);
            return call.ResultInteger;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingRepetitionNumber(): failed. -> APIError: " + e); }
            return 0;
        }
    
        /// <summary>
        /// Sets the repetition number to use in multiple recordings when trigger formulas with repetition number are used.
        /// </summary>
        /// <param name="aNumber"> Desired repetition number. </param>
        public virtual Boolean SetRecordingRepetitionNumber(int aNumber) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingRepetitionNumber:");
            call.appendParameter(aNumber);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".GetRecordingRepetitionNumber(): failed. -> APIError: " + e); }
            return false;
        }


        /// <summary>
        /// Sets the format to use for recordings (traces).
        /// </summary>
        /// <param name="formatName"> Desired format to use. </param>
        public virtual Boolean SetRecordingFileFormat(System.String formatName) {
        try { 
            // The format name is sent unchecked. GetRecordingFileFormats returns the names offered
            // remotely.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingFileFormat:");
            call.appendParameter(formatName);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingFileFormat(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets the filename template to use for generated trace files (which may contain instructions for autoincrement of filename numerals)
        /// </summary>
        public virtual Boolean SetRecordingFileName(System.String fileName)
        {
        try { 
            // The one-argument setRecordingFileName: is distinct from the four-keyword selector
            // used by SetRecordingFileAttributes.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingFileName:");
            call.appendParameter(fileName);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingFileName(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets the filename to use for generated trace files (which may contain instructions for autoincrement of filename numerals)
        /// </summary>
        public virtual Boolean SetRecordingFileNameTemplate(System.String fileName)
        {
        try { 
            // setRecordingFileNameTemplate: is the counterpart read back by
            // GetRecordingFileNameTemplate.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingFileNameTemplate:");
            call.appendParameter(fileName);
            this.call(call);
                return call.ResultBoolean;
            } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingFileNameTemplate(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets recording header comment, user, company, project and vehicle.
        /// </summary>
        /// <param name="comment"> Comment</param>
        /// <param name="user"> Username</param>
        /// <param name="company"> Company</param>
        /// <param name="project"> Project</param>
        /// <param name="vehicle"> Vehicle Name</param>
        /// <returns>
        /// True, if call of INCA API function has been successful, false otherwise.
        /// </returns>
        public virtual Boolean SetRecordingHeader(System.String comment, System.String user, System.String company, System.String project, System.String vehicle)
        {
        try { 
            // Five keywords take five arguments, in the order comment, user, company, project,
            // vehicle. One remote call carries all header fields.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingHeaderComment:user:company:project:vehicle:");
            call.appendParameter(comment);
            call.appendParameter(user);
            call.appendParameter(company);
            call.appendParameter(project);
            call.appendParameter(vehicle);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingHeader(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets recording header comment
        /// <param name="comment"> Comment</param>
        /// </summary>
        public virtual Boolean SetRecordingHeaderComment(System.String comment) {
        try { 
            // Single-field setter that sends only the comment.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingHeaderComment:");
            call.appendParameter(comment);
            this.call(call);
        return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingHeaderComment(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets recording header company
        /// </summary>
        /// <param name="company"> Company</param>
        public virtual Boolean SetRecordingHeaderCompany(System.String company) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingHeaderCompany:");
            call.appendParameter(company);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingHeaderCompany(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Sets recording header project
        /// <param name="project"> Project</param>
        /// </summary>
        public virtual Boolean SetRecordingHeaderProject(System.String project) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingHeaderProject:");
            call.appendParameter(project);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingHeaderProject(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Sets recording header user
        /// </summary>
        /// <param name="user"> Username</param>
        public virtual Boolean SetRecordingHeaderUser(System.String user) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingHeaderUser:");
            call.appendParameter(user);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingHeaderUser(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets recording header vehicle
        /// </summary>
        /// <param name="vehicle"> Vehicle</param>
        public virtual Boolean SetRecordingHeaderVehicle(System.String vehicle) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingHeaderVehicle:");
            call.appendParameter(vehicle);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingHeaderVehicle(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets the pathname for generated trace files
        /// </summary>
        public virtual Boolean SetRecordingPathName(System.String pathName)
        {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("setRecordingPathName:");
            call.appendParameter(pathName);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingPathName(): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Sets the appropriate recording value to measure object
        /// </summary>
        /// <param name="aMeasureDataItem"> Measure object</param>
        public virtual Boolean SetRecordingStateOf(MeasureDataItem aMeasureDataItem)
        {
        try { 
            // Counterpart of ClearRecordingStateOf, taking the same single item argument.
            InstanceMethodCall call = createInstanceMethodCall("setRecordingStateOf:");
                call.appendParameter(aMeasureDataItem);
                this.call(call);
                return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetRecordingStateOf(): failed. -> APIError: " + e); }
            return false;
        }

        /// <summary>
        /// Sets the state string for an object
        /// </summary>
        /// <param name="state"> State which shall be set.  
        /// measure & calibrate: INCA defines < , >, ?, (nothing) (everything else is left as is)
        /// measure: ON - ON (immediate), OFF, ACQ - ACQUISITION, REC - RECORD
        /// calibrate: MEM - ECU-MEMORY, MEM(2) - 2nd-ECU-MEMORY, RAM, PAR - PARAMETER_UPLOAD, PROT - PROTOCOLLED, LOAD - LOAD, ECU_RESET
        /// raster: 1ms, 2.5ms, 5ms, 10ms, 20ms, 50ms, 100ms, 200ms, 500ms, 1s, 2s, 5s, 10s
        /// XASAM driver 1.2 or XETK picoScope XETK drivers: Alert (equals MEM &state max&, but is set as RAM &state max&) </param>
        /// <param name="anExperimentDataItem"> ExperimentDataItem whose state has to be changed.</param>
       /// <returns>
       /// True, if call of INCA API function has been successful, false otherwise.
       /// </returns>
        public virtual Boolean SetStateFor(String state, ExperimentDataItem anExperimentDataItem) {
        try { 
            // The state string is forwarded unchanged, and no value from the list in the summary
            // is checked on this side. An unknown string is judged remotely and shows up only as
            // false or a logged failure.
            InstanceMethodCall call = createInstanceMethodCall("setState:forMeasureObject:");
            call.appendParameter(state);
            call.appendParameter(anExperimentDataItem);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".SetStateFor("+state+","+anExperimentDataItem.Label()+"): failed. -> APIError: " + e); }
            return false;
        }
    
        /// <summary>
        /// Deactivates calibration access over all known devices and cascaded devices which
        /// support this.
        /// </summary>
        public virtual Boolean SwitchCalibrationAccessOff() {
        // Both switch methods use the same selector and differ only in the boolean argument: false
        // here, true in SwitchCalibrationAccessOn.
        try { InstanceMethodCall call = createInstanceMethodCall("switchCalibrationAccess:"); call.appendParameter(false); this.call(call);
        return call.ResultBoolean;}  catch (Exception e) { logEntry(GetType().FullName + ".SwitchCalibrationAccessOff(): failed. -> APIError: " + e); }
        return false;
        }

        /// <summary>
        /// Activates calibration access over all known devices and cascaded devices which
        /// support this.
        /// </summary>
        public virtual Boolean SwitchCalibrationAccessOn() {
        // Sends true on the selector shared with SwitchCalibrationAccessOff. False still covers
        // both a refusal and a failed call.
        try { InstanceMethodCall call = createInstanceMethodCall("switchCalibrationAccess:"); call.appendParameter(true); this.call(call);
        return call.ResultBoolean;}  catch (Exception e) { logEntry(GetType().FullName + ".SwitchCalibrationAccessOn(): failed. -> APIError: " + e); }
        return false;
        }
 
        public virtual Boolean EnableEtherCATAccess(System.String aLabel, ExperimentDevice device) {
        try { 
            // Label, then device, in keyword order. False on failure.
            InstanceMethodCall call = createInstanceMethodCall("enableEtherCATAccess:device:");
            call.appendParameter(aLabel);
            call.appendParameter(device);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".EnableEtherCATAccess("+aLabel+"," + device.GetType().FullName + "): failed. -> APIError: " + e);
        }
            return false;
        }
    
        public virtual Boolean DisableEtherCATAccess(System.String aLabel, ExperimentDevice device) {
        try { 
            // Mirrors EnableEtherCATAccess with the disable selector, using the same argument
            // order.
            InstanceMethodCall call = createInstanceMethodCall("disableEtherCATAccess:device:");
            call.appendParameter(aLabel);
            call.appendParameter(device);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".DisableEtherCATAccess("+aLabel+"," + device.GetType().FullName + "): failed. -> APIError: " + e);
        }
            return false;
        }

        public virtual Boolean EnableFULIAccess(System.String aLabel, ExperimentDevice device) {
            try
            {
            InstanceMethodCall call = createInstanceMethodCall("enableEtherCATAccess:device:");
            call.appendParameter(aLabel);
            call.appendParameter(device);
            this.call(call);
            return call.ResultBoolean;
            }
            catch (Exception e){ logEntry(GetType().FullName + ".EnableFULIAccess(" + aLabel + "," + device.GetType().FullName + "): failed. -> APIError: " + e); }
            return false;
        }
    
        public virtual Boolean DisableFULIAccess(System.String aLabel, ExperimentDevice device) {
        try { 
            InstanceMethodCall call = createInstanceMethodCall("disableEtherCATAccess:device:");
            call.appendParameter(aLabel);
            call.appendParameter(device);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".DisableFULIAccess("+aLabel+"," + device.GetType().FullName  + "): failed. -> APIError: " + e);
        }
            return false;
        }

        /// <summary>
        /// Yields the ASAP2 name in the online experiment for the given display identifier.
        /// </summary>
        public virtual System.String GetAsap2NameForDisplayIdentifier(System.String aDisplayIdentifier, ExperimentDevice aDevice)
        {
        try { 
            // Null on failure, so an unknown identifier and a failed call look the same.
            InstanceMethodCall call = createInstanceMethodCall("getAsap2NameForDisplayIdentifier:device:");
                call.appendParameter(aDisplayIdentifier);
                call.appendParameter(aDevice);
                this.call(call);
                return call.ResultString;
            } catch (Exception e) { logEntry(GetType().FullName + ".GetAsap2NameForDisplayIdentifier(" + aDisplayIdentifier + "," + aDevice.GetType().FullName + "): failed. -> APIError: " + e);
        }
            return null;
        }

        /// <summary>
        /// Writes an event (a comment with date/time) to comment window.
        /// </summary>
        /// <param name="aComment"> The event message to be written in traces (if acquisition/recording is active). </param>
        /// <param name="aFlag"> If true: message logged in traces (if acquisition is active) (use in general) --
        /// if false: message is only put into comment window.
        /// </param>
        public virtual Boolean WriteEventComment(System.String aComment, Boolean aFlag) {
        try { 
            // aFlag is sent as the addInternal: argument. Per the summary, false keeps the message
            // in the comment window only.
            InstanceMethodCall call = createInstanceMethodCall("writeEventComment:addInternal:");
            call.appendParameter(aComment);
            call.appendParameter(aFlag);
            this.call(call);
            return call.ResultBoolean;
        } catch (Exception e) { logEntry(GetType().FullName + ".WriteEventMarker(): failed. -> APIError: " + e); }
            return false;
        }

        public virtual System.String[] GetScenarioNames() {
            try {
                // Same collection pattern; null on any failure.
                InstanceMethodCall call = createInstanceMethodCall("getScenarioNames");
                this.call(call);
                OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
                return getStringsFromCollection(col);
            }
            catch (NullHandleException) { logEntry(GetType().FullName + ".GetScenarioNames(): failed :-)"); }
            catch (ErrorResultException e) { logEntry(GetType().FullName + ".GetScenarioNames(): failed -> APIError" + e); }
            catch (Exception) { logEntry(GetType().FullName + ".GetScenarioNames(): failed."); }
            return null;
        }

        public virtual bool ActivateScenario(System.String scenarioName)
        {
            try
            {
                // The scenario name goes to activateScenarioNamed:. Valid names can be read with
                // GetScenarioNames.
                InstanceMethodCall call = createInstanceMethodCall("activateScenarioNamed:");
                call.appendParameter(scenarioName);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e){ logEntry(GetType().FullName + ".ActivateScenario(): failed. -> APIError: " + e);}
            return false;
        }

        /// <summary>
        /// Gets the MCD-3 Extension Object that can be used to retrieve MCD-3 specific 
        /// information such as calibration blocks.
        /// <para />
        /// Login is required.
        /// </summary>
        /// <returns>The object representing MCD-3 extension.</returns>
        /// <exception cref="System.UnauthorizedAccessException">The user has no access rights.</exception>
        public virtual IncaOnlineExperimentMcd3Ext GetMCD3Extensions(String AccessControlModifierKey_DORSAVELEngineering)
        {
            // The access check sits outside the try. Whatever ThrowWrongAccessRightsException
            // raises therefore reaches the caller, not the log. Only a failure while constructing
            // the extension object is logged and turned into null.
            if(!AccessControlModifiers.CheckAccessRights_Engineering(AccessControlModifierKey_DORSAVELEngineering)) { AccessControlModifiers.ThrowWrongAccessRightsException(); }
            try
            {
                return new IncaOnlineExperimentMcd3Ext();
            } catch (Exception e) { logEntry(GetType().FullName + ".GetMCD3Extensions(String): failed. -> APIError: " + e.Message); }
            return null;
        }

        /// <summary>
        /// Checks whether an ODX project is loaded.
        /// </summary>
        /// <returns>True if an ODX project is loaded, otherwise false.</returns>
        public virtual bool IsOdxProjectLoaded() {
            try {
                // A null singleton and an exception both report false. So false does not prove
                // that no ODX project exists, only that none could be confirmed.
                var api = DServerDiagnosticExperimentAccess.GetSingletonConnectedInstance();
                if ( api != null )
                    return api.IsODXProjectLoaded();
            } catch (Exception e) { logEntry(GetType().FullName + ".IsOdxProjectLoaded(): failed. -> APIError: " + e.Message); }
            return false;
        }

		/// <summary>
        /// Gets the DORSAVEL Diagnostic API for a loaded ODX project.
		/// Beware: Only ODXDiag-Tool is registered class!
		/// Therefore ODXDiag COM API will be a COM CROSS-APARTMENT CALL!
		/// For further info see ODXDiag COM API documentation.
        /// </summary>
        /// <returns>The DORSAVEL Diagnostic API if an ODX project is loaded.</returns>
        public virtual DServerDiagnosticExperimentAccess GetDiagnosticExtensionsForLoadedODXProject()
        {
            // The loaded check runs first, so a null return means either no loaded project or a
            // failure along the way. The singleton is requested again here instead of reusing the
            // instance from the check.
            if (!IsOdxProjectLoaded())
                return null;
            try
            {
                return DServerDiagnosticExperimentAccess.GetSingletonConnectedInstance();
            }
            catch (Exception e) { 
                logEntry(GetType().FullName + ".GetDiagnosticExtensionsForLoadedODXProject(): failed. -> APIError: " + e.Message); 
            }
            return null;
        }

		/// <summary>
        /// Gets the open ECU instances from running ODXDiag server.
        /// </summary>
        /// <returns>The open ECUs.</returns>
        public virtual object[] GetOpenLogicalLinks() {
            
            // The remote call only supplies the names needed to reach the diagnostic server. The
            // link objects themselves come from late-bound COM calls on that server. Every failure
            // ends in the catch clauses and yields null, including an unregistered ProgID, a name
            // list that is too short, or a result of the wrong shape.
            try {
                InstanceMethodCall call = createInstanceMethodCall("getOpenLogicalLinks");
                this.call(call);
                // When the result carries the ErrorMessage flag, its object array is returned as
                // is and no server is contacted.
                if (call.Result.ErrorMessage) {
                    return call.ResultObjectArray;
                }
                else {
                    OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
                    // The collection must hold at least two strings. The first is the ProgID used
                    // to find the server type, and the second is the argument passed to ServerIF.
                    // With fewer entries the index throws and the method returns null.
                    String[] progIDs = this.getStringsFromCollection(col);
                    // Type.GetTypeFromProgID returns null for an unregistered ProgID. Reading GUID
                    // on the next line then throws, and the general catch turns that into a null
                    // result.
                    Type serverType = Type.GetTypeFromProgID(progIDs[0]);

                    Guid guidServerType = serverType.GUID;
                    // Only whether this key exists is tested; none of its values are read. Its
                    // presence decides which of the two creation paths below is taken.
                    RegistryKey localserverKey = Registry.ClassesRoot.OpenSubKey("CLSID\\{" + guidServerType.ToString() + "}\\InProcServer32");

                    Guid CLSID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046"); //IUnknown

                    object InstanceObject = null;
                    // With the key present, the object is created through CoCreateInstance, asking
                    // for a local-server context and the IUnknown interface. Without it,
                    // Activator.CreateInstance is used on the type found from the ProgID.
                    if (localserverKey != null) {
                        try {
                            logEntry(GetType().FullName + ".GetOpenLogicalLinks(): RegistryKey found: CLSID\\{" + guidServerType.ToString() + "}\\InProcServer32");
                            logEntry(GetType().FullName + ".GetOpenLogicalLinks(): Accessing ODXDiagServer.dll from OLE - is registered as LocalServer within INCA");
                            Ole32MethodWrapper.CoCreateInstance(ref guidServerType, null, Ole32MethodWrapper.CLSCTX_LOCAL_SERVER, ref CLSID_IUnknown, out InstanceObject);
                        }
                        finally {
                            // Closing the key in finally releases the registry handle even when
                            // CoCreateInstance throws.
                            localserverKey.Close();
                        }
                    } else {
                        logEntry(GetType().FullName + ".GetOpenLogicalLinks(): RegistryKey not found: CLSID\\{" + guidServerType.ToString() + "}\\InProcServer32");
                        logEntry(GetType().FullName + ".GetOpenLogicalLinks(): Accessing LocalServer - ODXDiagServer.exe");
                        InstanceObject = Activator.CreateInstance(serverType);
                    }
                    // A null instance is only logged here. Control then falls through to the final
                    // null return, the same result as an exception.
                    if (InstanceObject == null)
                    {
                        logEntry(GetType().FullName + ".GetOpenLogicalLinks(): failed to create instance of ODXDiagServer.");
                    }
                    else
                    {
                        serverType.GetInterfaces();
                        serverType.GetMembers();

                        // One single-element array is reused throughout. It first carries the
                        // ServerIF argument, then each short name in the loop. The calls run one
                        // after another, so each call sees only its own value.
                        object[] parameter = new object[] {progIDs[1]};

						// InvokeMember with the created instance as target makes a late-bound call
						// by member name. A missing member throws, and the method returns null.
						object ISERVER = serverType.InvokeMember("ServerIF", BindingFlags.InvokeMethod, null, InstanceObject, parameter);
                        if ( ISERVER == null ) {
                            logEntry(GetType().FullName + ".GetOpenLogicalLinks(): failed to create instance of ServerInterface.");
                        }
                        else {
		                    // The cast requires the server to hand back an object array. Any other
		                    // shape, or null, throws here and the method returns null.
		                    object[] shortNames = (object[])serverType.InvokeMember("getOpenLogicalLinksShortNames", BindingFlags.InvokeMethod, null, ISERVER, null);

                            // The result has exactly one slot per short name and keeps their
                            // order. With three names, slot 0 holds the link looked up by the
                            // first name and slot 2 the link for the third. Whatever
                            // getLogicalLinkByName returns, null included, is stored unchanged.
                            object[] openLogicalLinkObjects = new object[shortNames.GetLength(0)];

			                for ( int i=0; i < shortNames.GetLength(0); ++i ) {
				                parameter[0] = shortNames[i];
				                openLogicalLinkObjects[i] = serverType.InvokeMember("getLogicalLinkByName", BindingFlags.InvokeMethod, null, ISERVER, parameter);
                            }
                            return openLogicalLinkObjects;
                        }
                    }
                }                
            }
            catch (NullHandleException) { logEntry(GetType().FullName + ".GetOpenLogicalLinks(): failed."); }
            catch (ErrorResultException e) { logEntry(GetType().FullName + ".GetOpenLogicalLinks(): failed -> API Error: " + e); }
            catch (Exception) { logEntry(GetType().FullName + ".GetOpenLogicalLinks(): failed."); }
            return null;
        }

        /// <summary>
        /// Executes an ODX snapshot.
		/// <para />
		/// If there are snapshot trigger or event configurations for the current project,
		/// those are executed in the same way as if the relevant ECU events occur.
        /// </summary>
        public virtual bool PerformODXSnapshot() {
            try {
                // No arguments. False on failure.
                InstanceMethodCall call = createInstanceMethodCall("performODXSnapshot");
                this.call(call);
                return call.ResultBoolean;
            } catch (System.Exception e) { logEntry(GetType().FullName + ".PerformODXSnapshot(): failed. -> APIError: " + e); }
            return false;
        }

        #region PobjIncaOnlineExperiment_DispatchInterface Members
        /// <summary>
        /// The members below implement the dispatch interface explicitly. They are reachable only
        /// through that interface, which is how COM clients see this class. Object parameters are
        /// converted with a direct cast. A wrong type throws InvalidCastException outside any try,
        /// so it reaches the COM caller unlogged, while null passes the cast.
        /// </summary>
        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.ClearRecordingStateOf(object dispatch_aMeasureDataItem) {
            MeasureDataItem aMeasureDataItem = (MeasureDataItem)dispatch_aMeasureDataItem;
            return ClearRecordingStateOf(aMeasureDataItem);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllActiveMeasureLabels() {
            // Array results are converted by Adapter.ToObject into the object form the interface
            // declares. A null array from a failed call is handed to the adapter as is.
            return Adapter.ToObject<String>(GetAllActiveMeasureLabels());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllActiveCalibrationLabels() {
            return Adapter.ToObject<String>(GetAllActiveCalibrationLabels());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllActiveCalibrationLabelsInViews() {
            return Adapter.ToObject<String>(GetAllActiveCalibrationLabelsInViews());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllPossibleTriggerOperators() {
            return Adapter.ToObject<string>(GetAllPossibleTriggerOperators());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetRecordingFileFormats() {
            return Adapter.ToObject<string>(GetRecordingFileFormats());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetRecordingFileFormatsInternal()
        {
            return Adapter.ToObject<string>(GetRecordingFileFormatsInternal());
        }

        string de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetStateOf(object dispatch_anExperimentDataItem) {
            ExperimentDataItem anExperimentDataItem = (ExperimentDataItem)dispatch_anExperimentDataItem;
            return GetStateOf(anExperimentDataItem);
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.IsMeasureLabelActive(string measureLabel, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return IsMeasureLabelActive(measureLabel, device);
        }

        /// <summary>
        /// The float from RecordingTimeActual is widened to double, which is exact for every float
        /// value.
        /// </summary>
        double de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.RecordingTimeActual() {
            return Adapter.ToDouble(RecordingTimeActual());
        }

        /// <summary>
        /// Same float-to-double widening as RecordingTimeActual.
        /// </summary>
        double de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.RecordingTimeRemaining() {
            return Adapter.ToDouble(RecordingTimeRemaining());
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.SetRecordingStateOf(object dispatch_aMeasureDataItem) {
            MeasureDataItem aMeasureDataItem = (MeasureDataItem)dispatch_aMeasureDataItem;
            return SetRecordingStateOf(aMeasureDataItem);
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.SetStateFor(string state, object dispatch_anExperimentDataItem) {
            ExperimentDataItem anExperimentDataItem = (ExperimentDataItem)dispatch_anExperimentDataItem;
            return SetStateFor(state, anExperimentDataItem);
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.EnableEtherCATAccess(string aLabel, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return EnableEtherCATAccess(aLabel, device);
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.DisableEtherCATAccess(string aLabel, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return DisableEtherCATAccess(aLabel, device);
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.EnableFULIAccess(string aLabel, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return EnableFULIAccess(aLabel, device);
        }

        bool de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.DisableFULIAccess(string aLabel, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return DisableFULIAccess(aLabel, device);
        }

        string de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAsap2NameForDisplayIdentifier(string aDisplayIdentifier, object dispatch_aDevice) {
            ExperimentDevice aDevice = (ExperimentDevice)dispatch_aDevice;
            return GetAsap2NameForDisplayIdentifier(aDisplayIdentifier, aDevice);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetScenarioNames() {
            return Adapter.ToObject<String>(GetScenarioNames());
        }

        /// <summary>
        /// Passes the key straight through. The access check in GetMCD3Extensions still applies,
        /// and its exception reaches the COM caller.
        /// </summary>
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMCD3Extensions(string AccessControlModifierKey_DORSAVELEngineering) {
            return GetMCD3Extensions(AccessControlModifierKey_DORSAVELEngineering);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetDiagnosticExtensionsForLoadedODXProject() {
            return GetDiagnosticExtensionsForLoadedODXProject();
        }

        /// <summary>
        /// The link objects are wrapped element by element as object. A null result from a failed
        /// lookup is passed to the adapter unchanged.
        /// </summary>
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetOpenLogicalLinks() {
            return Adapter.ToObject<object>(GetOpenLogicalLinks());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllExperimentSolverBlockLabels() {
            return Adapter.ToObject<String>(GetAllExperimentSolverBlockLabels());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllSolverIntegratorLabels() {
            return Adapter.ToObject<String>(GetAllSolverIntegratorLabels());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetIntegratorParameterLabels() {
            return Adapter.ToObject<String>(GetIntegratorParameterLabels());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCalibrationElement(string name) {
            return Adapter.ToObject<CalibrationElement>(BrowseCalibrationElement(name));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCalibrationElementInDevice(string name, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<CalibrationElement>(BrowseCalibrationElementInDevice(name, device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCaseInsensitiveCalibrationElement(string name) {
            return Adapter.ToObject<CalibrationElement>(BrowseCaseInsensitiveCalibrationElement(name));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCaseInsensitiveCalibrationElementInDevice(string name, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<CalibrationElement>(BrowseCaseInsensitiveCalibrationElementInDevice(name, device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCaseInsensitiveExperimentElement(string name) {
            return Adapter.ToObject<ExperimentElement>(BrowseCaseInsensitiveExperimentElement(name));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCaseInsensitiveExperimentElementInDevice(string name, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<ExperimentElement>(BrowseCaseInsensitiveExperimentElementInDevice(name, device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCaseInsensitiveMeasureElement(string name) {
            return Adapter.ToObject<MeasureElement>(BrowseCaseInsensitiveMeasureElement(name));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseCaseInsensitiveMeasureElementInDevice(string name, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<ExperimentElement>(BrowseCaseInsensitiveMeasureElementInDevice(name, device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseExperimentElement(string name) {
            return Adapter.ToObject<ExperimentElement>(BrowseExperimentElement(name));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseExperimentElementInDevice(string name, object dispatch_device) {
            ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<ExperimentElement>(BrowseExperimentElementInDevice(name, device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseMeasureElement(string name) {
            return Adapter.ToObject<MeasureElement>(BrowseMeasureElement(name));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.BrowseMeasureElementInDevice(string name, object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<MeasureElement>(BrowseMeasureElementInDevice(name, device));
        }

        int de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.CheckTypeForElementNameInDevice(string aLabelName, object dispatch_aDevice) {
            ExperimentDevice aDevice = (ExperimentDevice)dispatch_aDevice;
            return CheckTypeForElementNameInDevice(aLabelName, aDevice);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllCalibrationElements() {
            return Adapter.ToObject<CalibrationElement>(GetAllCalibrationElements());
        }
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllCalibrationElementsInDevice(object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<CalibrationElement>(GetAllCalibrationElementsInDevice(device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllDevices() {
            return Adapter.ToObject<ExperimentDevice>(GetAllDevices());
        }
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllExperimentElements() {
            return Adapter.ToObject<ExperimentElement>(GetAllExperimentElements());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllExperimentElementsInDevice(object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<ExperimentElement>(GetAllExperimentElementsInDevice(device));
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllMeasureElements() {
            return Adapter.ToObject<MeasureElement>(GetAllMeasureElements());
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetAllMeasureElementsInDevice(object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return Adapter.ToObject<MeasureElement>(GetAllMeasureElementsInDevice(device));
        }

        /// <summary>
        /// Single objects are returned without the adapter; only array results go through it.
        /// </summary>
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetCalibrationElement(string name) {
            return GetCalibrationElement(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetCalibrationElementInDevice(string name, object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return GetCalibrationElementInDevice(name, device);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetCalibrationValue(string name) {
            return GetCalibrationValue(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetCalibrationValueInDevice(string name, object dispatch_dev) {
            ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
            return GetCalibrationValueInDevice(name, dev);
        }

        string de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetDefaultRasterForMeasureElementInDevice(string name, object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return GetDefaultRasterForMeasureElementInDevice(name, device);
        }
        
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetDevice(string name) {
            return GetDevice(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetExperimentElement(string name) {
            return GetExperimentElement(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetExperimentElementForCaseInsensitiveLabel(string name){
            return GetExperimentElementForCaseInsensitiveLabel(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetExperimentElementForCaseInsensitiveLabelInDevice(string name, object dispatch_dev) {
            ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
            return GetExperimentElementForCaseInsensitiveLabelInDevice (name, dev);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetExperimentElementInDevice(string name, object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return GetExperimentElementInDevice(name, device);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasureElement(string name) {
            return GetMeasureElement(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasureElementInDevice(string name, object dispatch_device) {
                ExperimentDevice device = (ExperimentDevice)dispatch_device;
            return GetMeasureElementInDevice(name, device);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasureValue(string name) {
            return GetMeasureValue(name);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasureValueInDevice(string name, object dispatch_dev) {
            ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
            return GetMeasureValueInDevice(name, dev);
        }

        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasureValueWithAcquisitionRate(string name, string acquisitionRate) {
            return GetMeasureValueWithAcquisitionRate(name, acquisitionRate);

        }
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasureValueWithAcquisitionRateInDevice(string name, string acquisitionRate, object dispatch_dev) {
                ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
                return GetMeasureValueWithAcquisitionRateInDevice(name, acquisitionRate, dev);
        }

        /// <summary>
        /// All three arguments arrive as untyped COM arrays and are converted to string arrays
        /// before the call. The resulting item array is converted back for the interface.
        /// </summary>
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetMeasurementsWithRCI2(object devNames, object rasterNames, 
            object messNames) {
            string[] convDevNames = Adapter.ToArray1Object<String>(devNames);
            string[] convRasterNames = Adapter.ToArray1Object<String>(rasterNames);
            string[] convMessNames = Adapter.ToArray1Object<String>(messNames);
            return Adapter.ToObject<MeasureDataItem>(GetMeasurementsWithRCI2(convDevNames, convRasterNames, convMessNames));
        }

        /// <summary>
        /// The hardware configuration arrives as an untyped object and is cast like the device
        /// parameters above.
        /// </summary>
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetHWDevicesFlat(object dispatch_aHWConfig) {
            HardwareConfiguration aHWConfig = (HardwareConfiguration)dispatch_aHWConfig;
            return Adapter.ToObject <HWDevice>(GetHWDevicesFlat(aHWConfig));
        }
        
        object de.dorsavel.cebra.toolAPI.Inca.IncaOnlineExperiment_Dispatch.GetDependentCommonAxisConsumers(string elementName) {
            return Adapter.ToObject<String>(GetDependentCommonAxisConsumers(elementName));
        }
        #endregion
    }
}
