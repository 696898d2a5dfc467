/*
 * Declares the late-bound COM surface of a workbase device: code and data page checks, copying and
 * downloading pages, flashing hex files, reading and writing data pages and extended RAM,
 * quick-start settings, acquisition rates and device-type queries. Because the interface is
 * ComVisible and InterfaceIsIDispatch, COM clients call each member through IDispatch by name with
 * positional arguments. Address ranges, page names, read results and similar collections come back
 * as VARIANTs; the ASAP2 module comes back as an IDispatch pointer. No member carries a DispId
 * attribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// The Dispatch interface for WorkbaseDevice. 
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface WorkbaseDevice_Dispatch
	{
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

		/// <summary>
		/// flagForDataOnly is the only argument; the reference and working variants share this
		/// one-bool signature, so only the member name selects the source page.
		/// </summary>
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

		/// <summary>
		/// Three positional arguments, the path string and then two flags in the order createNewDS,
		/// download; both are bool, so swapping them is not caught by type.
		/// </summary>
		bool ReadBinaryFromFile(string aPathOrFileName, bool createNewDS, 
			bool download);

		bool ReadAllCalibrationsFromFile(string aPathOrFileName);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFromDataPage(int start, int length);

		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFromExRAM(int start, int length);

		/// <summary>
		/// Takes UInt32 rather than int, so start can go past 2147483647 (0x7FFFFFFF), which the
		/// int-based ReadFromExRAM cannot express.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadFromExRAM32(UInt32 start, UInt32 length);

		bool SetOrCreateWorkBase(string aPathOrFileName, bool aFlag);

		/// <summary>
		/// dispatch_aDataSet carries no MarshalAs attribute and uses the default marshaling for
		/// object, which is a VARIANT.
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
		/// values is a VARIANT that can hold an array; nothing in the signature ties length to the
		/// number of elements in it.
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

		/// <summary>
		/// IsKwp2000Device is declared here between IsExperimentDevice and IsOutputDevice, so a
		/// caller holding this interface can query it without casting.
		/// </summary>
		bool IsKwp2000Device();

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
		/// Declared so that Equals and GetHashCode become dispatch members COM clients can call by
		/// name; hndl is marshaled as a VARIANT by default.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
