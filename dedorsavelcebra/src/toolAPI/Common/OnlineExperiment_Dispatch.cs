/*
 * Declares the late-bound COM contract for an online experiment, reached by name through
 * IDispatch. It covers solver integrator settings, locking, measurement and recording control, and
 * looking up devices and elements by name. Most look-ups come in pairs: a plain form, and an
 * InDevice form that also takes a device as a VARIANT argument. Single-element Get members return
 * IDispatch handles. Browse and GetAll members return VARIANTs, which can carry arrays as well as
 * single values.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface OnlineExperiment_Dispatch
  {
    #region Properties
    /// <summary>
    /// Read-only string properties, so dispatch callers can only read them. They have the same
    /// string type as the fileFormat parameters of StopMeasurementAndSaveToFile, StopRecording and
    /// ConvertMdfFile.
    /// </summary>
    string DORSAVEL_BINARY { get; }
    string DIADEM_ATF { get; }
    string DORSAVEL_ASCII { get; }
    string DORSAVEL_GROUPASCII { get; }
    string MATLAB_MFILE { get; }
    string FAMOS_RECORD { get; }
    string DORSAVEL_MDF { get; }
    string DORSAVEL_MDF4 { get; }
    #endregion

    #region Methods
    /// <summary>
    /// Returned as a VARIANT rather than an IDispatch pointer, so the result can be any
    /// VARIANT-compatible value, such as a SAFEARRAY built from a managed array.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllExperimentSolverBlockLabels();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllSolverIntegratorLabels();
    /// <summary>
    /// Takes the solver label and returns a string, which COM interfaces marshal as a BSTR by
    /// default.
    /// </summary>
    string GetIntegratorNameForSolver( string aLabel);
    /// <summary>
    /// The parameter label comes first and the solver label second. Positional dispatch callers
    /// must keep this order. SetIntegratorParameterForSolver uses the same two labels in the same
    /// order, followed by the new value.
    /// </summary>
    double GetIntegratorParameterForSolver( string parameterLabel, string aLabel);
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetIntegratorParameterLabels();
    bool IsExperimentLocked();
    bool IsMeasurementRunning();
    bool IsOnlineExperiment();
    bool LockExperiment();
    /// <summary>
    /// The five SetIntegrator...ForSolver members with the signature (aLabel, dt, h) differ only in
    /// name. The integrator is therefore chosen by which member is invoked, and dt must come before
    /// h.
    /// </summary>
    bool SetIntegratorAdamsMoulton2ForSolver( string aLabel, double dt, double h);
    bool SetIntegratorEulerForSolver( string aLabel, double dt, double h);
    bool SetIntegratorHeunForSolver( string aLabel, double dt, double h);
    bool SetIntegratorMulstep2ForSolver( string aLabel, double dt, double h);
    bool SetIntegratorParameterForSolver( string parameterLabel, string aLabel, double value);
    bool SetIntegratorRungeKutta4ForSolver( string aLabel, double dt, double h);
    bool StartMeasurement();
    bool StopMeasurement();
    /// <summary>
    /// fileFormat is a free string rather than an enum, so the marshaler accepts any text, and only
    /// the implementation can reject an unknown format.
    /// </summary>
    bool StopMeasurementAndSaveToFile( string fileName, string fileFormat);
    bool StopMeasurementAndSave();
    bool StopMeasurementAndSaveAs( string fileName);
    bool UnlockExperiment();
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCalibrationElement( string name);
    /// <summary>
    /// dispatch_device has no MarshalAs attribute, so it arrives as a VARIANT by default. Every
    /// InDevice member in this interface receives its device argument this way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCalibrationElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCaseInsensitiveCalibrationElement( string name);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCaseInsensitiveCalibrationElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCaseInsensitiveExperimentElement( string name);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCaseInsensitiveExperimentElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCaseInsensitiveMeasureElement( string name);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseCaseInsensitiveMeasureElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseExperimentElement( string name);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseExperimentElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseMeasureElement( string name);
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseMeasureElementInDevice( string name, object dispatch_device);
    /// <summary>
    /// Follows the same argument order as the other InDevice members: the name first, the device
    /// second.
    /// </summary>
    int CheckTypeForElementNameInDevice( string aLabelName, object dispatch_aDevice);
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllCalibrationElements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllCalibrationElementsInDevice( object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllDevices();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllExperimentElements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllExperimentElementsInDevice( object dispatch_device);
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllMeasureElements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllMeasureElementsInDevice( object dispatch_device);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetCalibrationElement( string name);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetCalibrationElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetCalibrationValue( string name);
    /// <summary>
    /// Here the device parameter is named dispatch_dev, as in
    /// GetExperimentElementForCaseInsensitiveLabelInDevice, GetMeasureValueInDevice and
    /// GetMeasureValueWithAcquisitionRateInDevice. Positional callers are unaffected, but a
    /// dispatch caller that uses named arguments must use this name.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetCalibrationValueInDevice( string name, object dispatch_dev);
    /// <summary>
    /// Returns a string, which is the type that the acquisitionRate argument of the
    /// GetMeasureValueWithAcquisitionRate members expects.
    /// </summary>
    string GetDefaultRasterForMeasureElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetDevice( string name);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetExperimentElement( string name);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetExperimentElementForCaseInsensitiveLabel( string name);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetExperimentElementForCaseInsensitiveLabelInDevice( string name, object dispatch_dev);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetExperimentElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetMeasureElement( string name);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetMeasureElementInDevice( string name, object dispatch_device);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetMeasureValue( string name);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetMeasureValueInDevice( string name, object dispatch_dev);
    /// <summary>
    /// The rate is passed as text, not as a number, so its form is checked only by the
    /// implementation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetMeasureValueWithAcquisitionRate( string name, string acquisitionRate);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetMeasureValueWithAcquisitionRateInDevice( string name, string acquisitionRate, object dispatch_dev);
    /// <summary>
    /// All three arguments are marshaled explicitly as VARIANTs, so each can carry a SAFEARRAY as
    /// well as a single value. The result is a VARIANT too.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetMeasurementsWithRCI2( [MarshalAs(UnmanagedType.Struct)] object devNames, [MarshalAs(UnmanagedType.Struct)] object rasterNames, [MarshalAs(UnmanagedType.Struct)] object messNames);
    bool GetRecordingState();
    bool IsExperiment();
    bool IsIncaOnlineExperiment();
    bool PauseRecording();
    bool StartRecording();
    bool StopAndDiscardRecording();
    /// <summary>
    /// Takes a file name and a format, in that order, like StopMeasurementAndSaveToFile and
    /// ConvertMdfFile.
    /// </summary>
    bool StopRecording( string fileName, string fileFormat);
    bool StopRecordingAndSave();
    bool StopRecordingAndSaveAs( string fileName);
    bool ConvertMdfFile( string fileName, string fileFormat);
    /// <summary>
    /// The configuration arrives as a VARIANT because it has no MarshalAs attribute, and the result
    /// is returned as a VARIANT.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetHWDevicesFlat( object dispatch_aHWConfig);
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetDependentCommonAxisConsumers( string elementName);
    int GetToolErrorCode();
    string GetToolErrorMessage();
    bool IsAbstractDevice();
    bool IsExperimentDataItem();
    bool IsExperimentDevice();
    bool IsExperimentElement();
    bool IsToolErrorAvailable();
    bool IsUserInterface();
    /// <summary>
    /// Equals and GetHashCode are declared so that dispatch callers can reach them by name. An
    /// implementing class's public overrides of object.Equals and object.GetHashCode satisfy these
    /// declarations.
    /// </summary>
    bool Equals(object hndl);
    int GetHashCode();
    #endregion
  }
}
