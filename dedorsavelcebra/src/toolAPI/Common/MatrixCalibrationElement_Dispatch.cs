/*
 * Declares the same late-bound calibration-element members as
 * FourDTableCalibrationElement_Dispatch, with IsMatrix moved to the front and IsFourDTable placed
 * later in the list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// Because dispatch IDs follow member order, the same method name can carry a different ID here
    /// than on the four-dimensional interface, so clients should look names up per interface rather
    /// than reuse cached IDs.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MatrixCalibrationElement_Dispatch
    {
        #region DES 
        Boolean IsMatrix();
        Boolean IsCalibrationElement();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetAsap2Label();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDevice();
        String GetName();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetValue();
        Boolean IsArray();
        Boolean IsDistribution();
        Boolean IsExperimentElement();
        Boolean IsMeasureElement();
        Boolean IsOneDTable();
        Boolean IsScalar();
        Boolean IsTwoDTable();
        Boolean IsCube3();
        Boolean IsCube4();
        Boolean IsThreeDTable();
        Boolean IsFourDTable();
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
