/*
 * Declares a late-bound COM contract for one-dimensional measure data: physical and implementation
 * values in several numeric types, current and maximum size, RCI2 activation, acquisition rate,
 * measuring range, type names and shape tests, plus the shared tool-error calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeasureArrayData_Dispatch
    {
        #region DES
        /// <summary>
        /// Every value getter here is marked Struct and returns a VARIANT, so the implementation
        /// can return any VARIANT-compatible value, including a SAFEARRAY, under one signature.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetBooleanPhysValue();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetDoublePhysValue();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetFloatPhysValue();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetImplValue();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetIntegerPhysValue();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetLongPhysValue();
        /// <summary>
        /// Both sizes return Int32, a 32-bit long to COM; the interface does not tie GetSize to
        /// GetMaxSize, so callers read each one.
        /// </summary>
        Int32 GetMaxSize();
        Int32 GetSize();
        Boolean IsArray();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object ActivateRci2();
        Boolean DeActivateRci2();
        String GetCurrentAcquisitionRate();
        String GetImplType();
        /// <summary>
        /// Range limits are Doubles whatever the value type, so an integer-typed element still
        /// reports its range as floating point.
        /// </summary>
        Double GetMeasureRangeMax();
        Double GetMeasureRangeMin();
        String GetPhysType();
        Boolean IsMeasureDataItem();
        Boolean SetCurrentAcquisitionRate(String rate);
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
