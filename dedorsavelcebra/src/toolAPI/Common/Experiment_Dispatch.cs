/*
 * Declares a late-bound COM contract for an experiment: looking up calibration, measure and
 * experiment elements and devices by name, listing them, reading values, driving recording and
 * converting files, and testing what kind of object is at hand. Most lookups come in pairs: a
 * name-only form, and an ...InDevice form that also takes a device object. Object results travel
 * as VARIANTs where marked Struct and as IDispatch pointers where marked IDispatch. Error details
 * are fetched through separate tool-error calls rather than returned with each result.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// InterfaceIsIDispatch makes this a pure dispinterface, so COM clients reach members only
    /// through IDispatch and resolve them by name at run time. No DispId attributes are set, so
    /// dispatch IDs are assigned from member order. Inserting or reordering members can therefore
    /// break clients that cached IDs from an exported type library, while lookups by name keep
    /// working.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Experiment_Dispatch
    {
        #region DES FIELDS
        /// <summary>
        /// Get-only properties show up to COM as property-get members returning BSTR strings; with
        /// no setter, clients cannot change them through this interface.
        /// </summary>
        string DORSAVEL_BINARY { get; }
        string DIADEM_ATF { get; }
        string DORSAVEL_ASCII { get; }
        string DORSAVEL_GROUPASCII { get; }
        string MATLAB_MFILE { get; }
        string FAMOS_RECORD {get; }
        string DORSAVEL_MDF { get; }
        string DORSAVEL_MDF4 {get; }
        #endregion

        #region DES
        /// <summary>
        /// MarshalAs Struct hands the Object result back as a VARIANT, so any value the
        /// implementation returns, an array or a string alike, arrives wrapped, and a null result
        /// reaches the client as an empty VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCalibrationElement(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCalibrationElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCaseInsensitiveCalibrationElement(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCaseInsensitiveCalibrationElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCaseInsensitiveExperimentElement(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCaseInsensitiveExperimentElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCaseInsensitiveMeasureElement(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseCaseInsensitiveMeasureElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseExperimentElement(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseExperimentElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseMeasureElement(String name);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object BrowseMeasureElementInDevice(String name,Object dispatch_device);
        Int32 CheckTypeForElementNameInDevice(String aLabelName,Object dispatch_aDevice);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllCalibrationElements();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllCalibrationElementsInDevice(Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllDevices();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllExperimentElements();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllExperimentElementsInDevice(Object dispatch_device);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllMeasureElements();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetAllMeasureElementsInDevice(Object dispatch_device);
        /// <summary>
        /// MarshalAs IDispatch returns the object as an IDispatch pointer instead of a VARIANT, so
        /// the client calls the returned object's members late-bound as well.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetCalibrationElement(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetCalibrationElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetCalibrationValue(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetCalibrationValueInDevice(String name,Object dispatch_dev);
        String GetDefaultRasterForMeasureElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDevice(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetExperimentElement(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetExperimentElementForCaseInsensitiveLabel(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetExperimentElementForCaseInsensitiveLabelInDevice(String name,Object dispatch_dev);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetExperimentElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetMeasureElement(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetMeasureElementInDevice(String name,Object dispatch_device);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetMeasureValue(String name);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetMeasureValueInDevice(String name,Object dispatch_dev);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetMeasureValueWithAcquisitionRate(String name,String acquisitionRate);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetMeasureValueWithAcquisitionRateInDevice(String name,String acquisitionRate,Object dispatch_dev);
        /// <summary>
        /// All three arguments are marked Struct and arrive as VARIANTs, so each can carry any
        /// VARIANT-compatible value, such as a SAFEARRAY.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetMeasurementsWithRCI2([MarshalAs(UnmanagedType.Struct)] Object devNames,[MarshalAs(UnmanagedType.Struct)] Object rasterNames,[MarshalAs(UnmanagedType.Struct)] Object messNames);

        /// <summary>
        /// Boolean results use the default COM marshaling for bool, a VARIANT_BOOL, so script
        /// clients see true as -1 and false as 0.
        /// </summary>
        Boolean GetRecordingState();
        Boolean IsExperiment();
        Boolean IsIncaOnlineExperiment();
        Boolean IsOnlineExperiment();
        Boolean PauseRecording();
        Boolean StartRecording();
        Boolean StopAndDiscardRecording();
        Boolean StopRecording(String fileName,String fileFormat);
        Boolean StopRecordingAndSave();
        Boolean StopRecordingAndSaveAs(String fileName);
        Boolean ConvertMdfFile(String fileName,String fileFormat);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetHWDevicesFlat(Object dispatch_aHWConfig);
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetDependentCommonAxisConsumers(String elementName);
        Int32 GetToolErrorCode();
        String GetToolErrorMessage();
        Boolean IsAbstractDevice();
        Boolean IsExperimentDataItem();
        Boolean IsExperimentDevice();
        Boolean IsExperimentElement();
        Boolean IsToolErrorAvailable();
        Boolean IsUserInterface();

        Boolean Equals(Object hndl);
        Int32 GetHashCode();
        #endregion
    }
}
#pragma warning restore 419
