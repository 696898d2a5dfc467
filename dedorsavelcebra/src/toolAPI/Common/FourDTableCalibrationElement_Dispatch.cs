/*
 * Declares a late-bound COM contract for a calibration element: name, device, ASAP2 label and
 * value lookup, shape tests from scalar to four-dimensional table, opening a view, and the shared
 * tool-error and identity calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FourDTableCalibrationElement_Dispatch
    {
        #region DES
        Boolean IsFourDTable();
        Boolean IsCalibrationElement();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetAsap2Label();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDevice();
        String GetName();
        /// <summary>
        /// Marked IDispatch, so the value comes back as an object the client drives through its own
        /// dispatch members rather than as raw data.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetValue();
        Boolean IsArray();
        Boolean IsDistribution();
        Boolean IsExperimentElement();
        Boolean IsMatrix();
        Boolean IsMeasureElement();
        Boolean IsOneDTable();
        Boolean IsScalar();
        Boolean IsTwoDTable();
        Boolean IsCube3();
        Boolean IsCube4();
        Boolean IsThreeDTable();
        /// <summary>
        /// Reports only success or failure as a Boolean; no view object or handle is returned to
        /// the caller.
        /// </summary>
        Boolean OpenView();
        int GetToolErrorCode();
        string GetToolErrorMessage();
        Boolean IsAbstractDevice();
        Boolean IsExperiment();
        Boolean IsExperimentDataItem();
        Boolean IsExperimentDevice();
        Boolean IsToolErrorAvailable();
        Boolean IsUserInterface();

        Boolean Equals(Object hndl);
        Int32 GetHashCode();
        #endregion
    }
}
#pragma warning restore 419
