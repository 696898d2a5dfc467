/*
 * Declares a late-bound COM contract for two-dimensional measure data: value getters in several
 * numeric types, current and maximum sizes along X and Y, RCI2 activation, acquisition rate,
 * range, type names and shape tests, plus the tool-error calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeasureMatrixData_Dispatch
    {
        #region DES
        /// <summary>
        /// Each value getter returns a VARIANT, so the signature fixes neither the element type nor
        /// the dimensions; the size methods below are the only shape information this interface
        /// offers.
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
        /// Sizes come as four separate Int32 calls, one per axis for current and for maximum; no
        /// call returns both axes at once, and no link between current and maximum size is
        /// declared.
        /// </summary>
        Int32 GetMaxXSize();
        Int32 GetMaxYSize();
        Int32 GetXSize();
        Int32 GetYSize();
        Boolean IsMatrix();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object ActivateRci2();
        Boolean DeActivateRci2();
        String GetCurrentAcquisitionRate();
        String GetImplType();
        Double GetMeasureRangeMax();
        Double GetMeasureRangeMin();
        String GetPhysType();
        Boolean IsMeasureDataItem();
        Boolean SetCurrentAcquisitionRate(String rate);
        Boolean IsArray();
        Boolean IsCalibrationDataItem();
        Boolean IsCurveAxis();
        Boolean IsCurveAxisOneDTable();
        Boolean IsCurveAxisTwoDTable();
        Boolean IsDistribution();
        Boolean IsExperimentDataItem();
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
