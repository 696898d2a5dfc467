/*
 * Declares the late-bound COM members common to measure data: RCI2 activation, acquisition rate,
 * range, type names, shape tests and the tool-error calls, with no value getters.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// These interfaces do not inherit from one another, so the array, matrix and scalar data
    /// interfaces repeat these members; one public method with a matching signature satisfies the
    /// same member in every such interface a class implements.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeasureDataItem_Dispatch
    {
        #region DES
       
        [return: MarshalAs(UnmanagedType.Struct)]
        Object ActivateRci2();
        Boolean DeActivateRci2();
        String GetCurrentAcquisitionRate();
        String GetImplType();
        Double GetMeasureRangeMax();
        Double GetMeasureRangeMin();
        String GetPhysType();
        Boolean IsMeasureDataItem();
        /// <summary>
        /// The rate is passed as a BSTR string, so the interface gives no list of valid rates;
        /// GetCurrentAcquisitionRate returns the same string type for reading it back.
        /// </summary>
        Boolean SetCurrentAcquisitionRate(String rate);
        Boolean IsArray();
        Boolean IsCalibrationDataItem();
        Boolean IsCurveAxis();
        Boolean IsCurveAxisOneDTable();
        Boolean IsCurveAxisTwoDTable();
        Boolean IsDistribution();
        Boolean IsExperimentDataItem();
        Boolean IsMatrix();
        Boolean IsCube3();
        Boolean IsCube4();
        Boolean IsOneDTable();
        Boolean IsReadOnly();
        Boolean IsRescaleDistribution();    
        Boolean IsRescaleOneDTable();       
        Boolean IsRescaleTwoDTable();       
        Boolean IsScalar();
        Boolean IsTwoDTable();
        Boolean IsThreeDTable();
        Boolean IsFourDTable();
        String Label();
        int GetToolErrorCode();
        string GetToolErrorMessage();
        Boolean IsAbstractDevice();
        Boolean IsExperiment();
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
