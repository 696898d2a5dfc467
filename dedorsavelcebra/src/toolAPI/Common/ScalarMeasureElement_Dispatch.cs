/*
 * Declares the late-bound COM contract for a scalar measure element, reached by name through
 * IDispatch. It adds two members beyond the calibration-element interfaces: a value read for a
 * given acquisition rate, and a view opened with a label limit. The other members return IDispatch
 * handles or plain values.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ScalarMeasureElement_Dispatch
  {
    #region Methods
    bool IsScalar();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetValueForAcquisitionRate( string rate);
    bool IsMeasureElement();
    /// <summary>
    /// amount is a 32-bit signed int, so a value from a dispatch caller must fit in that range to
    /// be converted.
    /// </summary>
    bool OpenViewWithMaxLabels( int amount);
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetAsap2Label();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetDevice();
    string GetName();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetValue();
    bool IsArray();
    bool IsCalibrationElement();
    bool IsDistribution();
    bool IsExperimentElement();
    bool IsMatrix();
    bool IsOneDTable();
    bool IsTwoDTable();
    bool IsCube3();
    bool IsCube4();
    bool IsThreeDTable();
    bool IsFourDTable();
    bool OpenView();
    int GetToolErrorCode();
    string GetToolErrorMessage();
    bool IsAbstractDevice();
    bool IsExperiment();
    bool IsExperimentDataItem();
    bool IsExperimentDevice();
    bool IsToolErrorAvailable();
    bool IsUserInterface();
    bool Equals(object hndl);
    int GetHashCode();
    #endregion
  }
}
