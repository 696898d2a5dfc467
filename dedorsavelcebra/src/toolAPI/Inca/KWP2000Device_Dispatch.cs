/*
 * Declares the late-bound COM surface of a KWP2000 device: diagnostic service requests, timing and
 * baud settings, and a second block of calibration, memory-page, flashing and device-query
 * members. Because the interface is ComVisible and marked InterfaceIsIDispatch, COM clients reach
 * each member through IDispatch by name and pass arguments positionally. No member carries a
 * DispId attribute. Results typed object are marshaled as VARIANTs, so the caller must test their
 * runtime content (scalar, array or object) before use. The remaining members return plain
 * booleans, integers, doubles or strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// The Dispatch interface for KWP2000Device. 
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface KWP2000Device_Dispatch
	{
		/// <summary>
		/// The int argument travels as a 32-bit integer and the object result comes back as a
		/// VARIANT whose runtime type the caller has to test; each object-returning member below
		/// follows this pattern.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object ClearDiagnosticInformation(int groupOfDiagnosticInformation);

		/// <summary>
		/// dataArray is typed object and marshaled as a VARIANT, so a managed array passed here
		/// travels as a SAFEARRAY inside that VARIANT rather than as a raw pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object DynamicallyDefineLocalIdentifier([MarshalAs(UnmanagedType.Struct)] 
			object dataArray);

		[return: MarshalAs(UnmanagedType.Struct)]
		object EcuReset(int resetStatus);

		/// <summary>
		/// manufacturerSpecific is a plain int, while recordValue is a VARIANT and so can carry
		/// either a scalar or an array.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object EscapeCode(int manufacturerSpecific, [MarshalAs(UnmanagedType.Struct)] 
			object recordValue);

		/// <summary>
		/// Returns bool rather than a VARIANT, unlike the service requests around it; it is
		/// declared alongside InitDirectDiagnosticAccess, and nothing in the interface enforces
		/// calling one before the other.
		/// </summary>
		bool FinishDirectDiagnosticAccess();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetCommParas(int paramType);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetEcuIdent(int indentNo);

		[return: MarshalAs(UnmanagedType.Struct)]
		object IdentifyEcu(int identFormat);

		bool InitDirectDiagnosticAccess();

		[return: MarshalAs(UnmanagedType.Struct)]
		object InputOutputControlByCommonIdentifier(int inputOutputCommonIdentifier, 
			[MarshalAs(UnmanagedType.Struct)] object controlOption);

		[return: MarshalAs(UnmanagedType.Struct)]
		object InputOutputControlByLocalIdentifier(int inputOutputLocalIdentifier, 
			[MarshalAs(UnmanagedType.Struct)] object controlOption);

		bool IsKwp2000Device();

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadDataByCommonIdentifier(int recordCommonIdentifier);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadDataByLocalIdentifier(int recordLocalIdentifier);

		/// <summary>
		/// Late-bound callers resolve this member by its exact spelling through IDispatch, so
		/// renaming it breaks every client that calls it by name; the same holds for
		/// ReadStatusOfDiasgnosticTroubleCodes and the RequestRoutineResuts members.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadDiasgnosticTroubleCodesByStatus(int statusOfDTC, int groupOfDTC);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadECUIdentification(int identificationOption);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFreezeFrameData(int freezeFrameNumber, int recordAccess, 
			int recordIdentification);

		/// <summary>
		/// Address and size are signed 32-bit ints, so they cannot hold an address above 2147483647
		/// (0x7FFFFFFF); compare ReadFromExRAM32, which takes UInt32.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadMemoryByAddress(int memoryAddress, int memorySize);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadStatusOfDiasgnosticTroubleCodes(int groupOfDTC);

		/// <summary>
		/// RequestDownload and RequestUpload take three ints in the order address, format
		/// identifier, size, which differs from the address, size pair of ReadMemoryByAddress; all
		/// are int, so a swap is not caught by type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object RequestDownload(int memoryAddress, int dataFormatIdentifier, 
			int memorySize);

		[return: MarshalAs(UnmanagedType.Struct)]
		object RequestRoutineResutsByAddress(int routineAddress);

		[return: MarshalAs(UnmanagedType.Struct)]
		object RequestRoutineResutsByLocalIdentifier(int routineLocalIdentifier);

		[return: MarshalAs(UnmanagedType.Struct)]
		object RequestTransferExit([MarshalAs(UnmanagedType.Struct)] object transferRequestParameter);

		[return: MarshalAs(UnmanagedType.Struct)]
		object RequestUpload(int memoryAddress, int dataFormatIdentifier, int memorySize);

		[return: MarshalAs(UnmanagedType.Struct)]
		object SecurityAccessAllowed(int accessMode);

		/// <summary>
		/// The key is a VARIANT and so can hold an array, whereas SecurityAccessAllowed above takes
		/// only the access mode.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object SecurityAccessAllowedUsingKey(int accessMode, 
			[MarshalAs(UnmanagedType.Struct)] object key);

		/// <summary>
		/// The four Send members have identical signatures, one VARIANT each, so nothing at compile
		/// time distinguishes a byte array from a short array; only the member name does.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object SendFrameWithByteArray([MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.Struct)]
		object SendFrameWithShortArray([MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.Struct)]
		object SendMessageWithByteArray([MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.Struct)]
		object SendMessageWithShortArray([MarshalAs(UnmanagedType.Struct)] 
			object data);

		/// <summary>
		/// Takes six timing ints in the same order as SetDiagnosticIfTiming; as with any positional
		/// dispatch call, swapping two of them is not detected.
		/// </summary>
		bool SetCommParas(int p1Max, int p2Min, int p2Max, int p3Min, int p3Max, 
			int p4Min);

		bool SetCyclicDiagnosticMessageWithByteArray(int mode, int delay, 
			[MarshalAs(UnmanagedType.Struct)] object data);

		bool SetCyclicDiagnosticMessageWithShortArray(int mode, int delay, 
			[MarshalAs(UnmanagedType.Struct)] object data);

		bool SetDefaultCommParas();

		bool SetDiagnosticIfAnalogOutput(int voltage);

		bool SetDiagnosticIfBaudrate(int baudrate);

		bool SetDiagnosticIfRepeatCounter(int counter);

		bool SetDiagnosticIfSpecialCond(int specialCond);

		bool SetDiagnosticIfTiming(int p1Max, int p2Min, int p2Max, int p3Min, 
			int p3Max, int p4Min);

		/// <summary>
		/// Fifteen positional arguments, of which only timingParameter is a VARIANT; all others are
		/// ints, so argument order is the only guard against mixing them up.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticCommunication(int protocolType, 
			[MarshalAs(UnmanagedType.Struct)] object timingParameter, int baud, 
			int w1, int w2, int w3, int w4Min, int w4Max, int w5, int tiniL, int wuP, 
			int activationLine, int activationType, int target, int source);

		/// <summary>
		/// Takes a baud-rate identifier, while the fixed-rate variants below take only
		/// diagnosticMode and StartDiagnosticSessionUserDefinedBaud takes a baudrate value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSession(int diagnosticMode, int baudrateIdentifier);


		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSession115200Baud(int diagnosticMode);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSession19200Baud(int diagnosticMode);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSession38400Baud(int diagnosticMode);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSession57600Baud(int diagnosticMode);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSession9600Baud(int diagnosticMode);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StartDiagnosticSessionUserDefinedBaud(int diagnosticMode, int baudrate);

		/// <summary>
		/// The Start and Stop routine members each pair an int address or local identifier with a
		/// VARIANT option, an entry option for Start and an exit option for Stop.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object StartRoutineByAddress(int routineAddress, 
			[MarshalAs(UnmanagedType.Struct)] object routineEntryOption);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StartRoutineByLocalIdentifier(int routineLocalIdentifier, 
			[MarshalAs(UnmanagedType.Struct)] object routineEntryOption);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StopDiagnosticSession();

		[return: MarshalAs(UnmanagedType.Struct)]
		object StopRoutineByAddress(int routineAddress, 
			[MarshalAs(UnmanagedType.Struct)] object routineExitOption);

		[return: MarshalAs(UnmanagedType.Struct)]
		object StopRoutineByLocalIdentifier(int routineLocalIdentifier, 
			[MarshalAs(UnmanagedType.Struct)] object routineExitOption);

		[return: MarshalAs(UnmanagedType.Struct)]
		object TesterPresent();
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object TransferData([MarshalAs(UnmanagedType.Struct)] object transferRequestParameter);

		[return: MarshalAs(UnmanagedType.Struct)]
		object WriteDataByCommonIdentifier(int recordCommonIdentifier, 
			[MarshalAs(UnmanagedType.Struct)] object memData);

		[return: MarshalAs(UnmanagedType.Struct)]
		object WriteDataByLocalIdentifier(int recordLocalIdentifier, 
			[MarshalAs(UnmanagedType.Struct)] object memData);

		[return: MarshalAs(UnmanagedType.Struct)]
		object WriteMemoryByAddress(int memoryAddress, [MarshalAs(UnmanagedType.Struct)] 
			object memData);

		/// <summary>
		/// From here the members repeat those of WorkbaseDevice_Dispatch in the same order, except
		/// IsKwp2000Device, which this interface declares near the top.
		/// </summary>
		bool CheckCodePageConform();

		bool DoChecksumCalculation();

		bool CheckDataPagesConform();

		bool IsCalibrationPossible();

		bool IsTargetEcuOff();

		bool CanSwitchMemoryPage();

		bool CopyBinaryToFile(string aPathAndFileName);

		bool CopyReferencePageToWorkingPage();

		bool CopyReferencePageToETKFlash();

		bool CopyWorkingPageToETKFlash();

		bool CopyReferencePageToFlash(bool flagForDataOnly);

		bool CopyWorkingPageToFlash(bool flagForDataOnly);

		bool CreateHexFileForReferencePageAndCode(string fileName);

		bool CreateHexFileForWorkPageAndCode(string fileName);

		bool DisableDownloadDifferencesAfterIgnitionOffOn();

		bool DownloadDifferences();

		bool DownloadPage(string name);

		bool DownloadReferencePage();

		bool DownloadReferencePageAndCode();

		bool DownloadWorkbase();

		bool DownloadWorkPage();

		bool DownloadWorkPageAndCode();

		bool EnableDownloadDifferencesAfterIgnitionOffOn();

		/// <summary>
		/// flashPort is a string, while GetSupportedFlashPortNames returns a VARIANT, so a name
		/// taken from that result must be extracted as a string before being passed here.
		/// </summary>
		bool FlashHexFileWithControlFlow(string fileName, string controlFlow);

		bool FlashHexFileWithControlFlowOnFlashPort(string fileName, 
			string controlFlow, string flashPort);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAllPageNames();

		string GetBinaryFileName();

		int GetCodeCheckStatus();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDataAddressRanges();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDataAddressRangesAsHexString();

		string GetDescriptionFileName();

		string GetEPKfromASAP2();

		string GetEPKfromDS();

		string GetEPKfromECU();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetExRAMAddressRanges();

		string GetReferenceDataSetDataBasePath();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetSupportedFlashPortNames();

		string GetWorkingDataSetDataBasePath();

		bool IsCurrentPageWriteProtected();

		bool IsTargetOnWorkPage();

		bool IsWorkbaseDevice();

		bool ReadBinaryFromFile(string aPathOrFileName, bool createNewDS, 
			bool download);

		bool ReadAllCalibrationsFromFile(string aPathOrFileName);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFromDataPage(int start, int length);

		/// <summary>
		/// start and length are signed ints here; ReadFromExRAM32 below takes the same pair as
		/// UInt32, which reaches 4294967295 instead of 2147483647.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFromExRAM(int start, int length);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFromExRAM32(UInt32 start, UInt32 length);

		bool SetOrCreateWorkBase(string aPathOrFileName, bool aFlag);

		/// <summary>
		/// dispatch_aDataSet carries no MarshalAs attribute, so it uses the default marshaling for
		/// object, which is a VARIANT, like the parameters marked explicitly.
		/// </summary>
		bool SetWorkingDataSet(object dispatch_aDataSet);

		bool SwitchToReferencePage();

		bool SwitchToWorkingPage();

		bool UploadWorkbase();

		bool UploadWorkbaseUsePageNames(string referencePageName, 
			string workingPageName);

		bool UploadWorkbaseUsePageNamesConditional(string rpName, string wpName, 
			int rpCondition, int wpCondition);

		/// <summary>
		/// Both start/length and the VARIANT values are supplied; nothing in the signature ties
		/// length to the number of elements in values.
		/// </summary>
		bool WriteToDataPage(int start, int length, [MarshalAs(UnmanagedType.Struct)] 
			object values);

		bool WriteToExRAM(int start, int length, [MarshalAs(UnmanagedType.Struct)] 
			object values);

		bool InCircuit2ExperimentPreparation([MarshalAs(UnmanagedType.Struct)] 
			object emulatedLabelNames, string controlFlow);

		bool SetStoreBit();

		bool RemoveStoreBit();

		bool QuickStart_IsFeatureInstalled();

		bool QuickStart_IsQuickStartModeConfiguredInHWC();

		bool QuickStart_StoreMeasurementConfigurationInECU();

		bool QuickStart_DeleteMeasurementConfigurationInECU();

		bool QuickStart_Enable();

		bool QuickStart_Disable();

		[return: MarshalAs(UnmanagedType.Struct)]
		object ActivateRci2ForAcquisitionRate(string name);
		
		bool CanAssignProject();

		bool DeActivateRci2ForAcquisitionRate(string name);

		double GetA2lScalingFactorOfSignalGroup(string signalGroupName);

		int GetA2lScalingUnitOfSignalGroup(string signalGroupName);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAllAcquisitionRates();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAllAcquisitionRatesFor(string aVarName);

		/// <summary>
		/// Returned as an IDispatch pointer rather than a VARIANT, so the result is a late-bound
		/// object the caller invokes by name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetASAP2Module();

		string GetDeviceType();

		string GetName();

		string GetProjectDataBasePath();

        double GetSampleRateFor(string aName);

		bool IsAcquisitionRateAvailable(string rate);

		bool SetAsyncBuffersToInvalid();

		bool IsActive();

		bool IsCANMonitoringDevice();

		bool IsExperimentDevice();

		bool IsOutputDevice();

		bool IsEtherCATSupported();

		bool IsFULISupported();

		bool ResetTarget();

		bool StartTargetOS();

		bool StopTargetOS();

		int GetToolErrorCode();

		string GetToolErrorMessage();

		bool IsAbstractDevice();

		bool IsExperiment();

		bool IsExperimentDataItem();

		bool IsExperimentElement();

		bool IsToolErrorAvailable();

		bool IsUserInterface();

		/// <summary>
		/// Equals and GetHashCode are declared here so they become dispatch members that COM
		/// clients can call by name; hndl is marshaled as a VARIANT by default.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
