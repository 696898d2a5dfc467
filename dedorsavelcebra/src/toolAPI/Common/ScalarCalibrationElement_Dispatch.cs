/*
 * Declares the late-bound COM contract for a scalar calibration element, reached by name through
 * IDispatch. Its label, device and value come back as IDispatch handles, and the remaining members
 * return plain bools, ints or strings.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ScalarCalibrationElement_Dispatch
  {
    #region Methods
    /// <summary>
    /// IsScalar is listed first, but the other shape predicates are declared as well, so any of
    /// them can be invoked on this handle.
    /// </summary>
    bool IsScalar();
    bool IsCalibrationElement();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetAsap2Label();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetDevice();
    string GetName();
    /// <summary>
    /// GetValue returns an IDispatch pointer rather than a number, so the caller reads the value
    /// through further by-name calls on the returned object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetValue();
    bool IsArray();
    bool IsDistribution();
    bool IsExperimentElement();
    bool IsMatrix();
    bool IsMeasureElement();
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
