/*
 * Declares the late-bound COM contract for a one-dimensional table calibration element. Callers
 * reach each member by name through IDispatch. The object-returning members hand back IDispatch
 * pointers that the caller can invoke in the same way.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface OneDTableCalibrationElement_Dispatch
  {
    #region Methods
    /// <summary>
    /// The full set of Is* kind predicates is declared here, not only IsOneDTable, so a script can
    /// test a handle's kind by calling any predicate on it.
    /// </summary>
    bool IsOneDTable();
    bool IsCalibrationElement();
    /// <summary>
    /// Marshaled as an IDispatch pointer, so the caller gets a handle it can call members on by
    /// name.
    /// </summary>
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
    bool IsScalar();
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
