/*
 * Declares the late-bound COM contract for a two-dimensional table calibration element, reached by
 * name through IDispatch. Its label, device and value are returned as IDispatch handles, and the
 * remaining members return plain bools, ints or strings.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface TwoDTableCalibrationElement_Dispatch
  {
    #region Methods
    /// <summary>
    /// IsTwoDTable is listed first, but every other shape predicate is also declared, so scripts
    /// can use the same kind checks on any element handle.
    /// </summary>
    bool IsTwoDTable();
    bool IsCalibrationElement();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetAsap2Label();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetDevice();
    string GetName();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetValue();
    bool IsArray();
    bool IsDistribution();
    bool IsExperimentElement();
    bool IsMatrix();
    bool IsMeasureElement();
    bool IsOneDTable();
    bool IsScalar();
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
