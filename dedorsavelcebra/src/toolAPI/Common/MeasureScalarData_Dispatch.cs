/*
 * Declares a late-bound COM contract for a single measured value: typed getters, two RCI2 handle
 * getters, RCI2 activation, acquisition rate, range, type names and shape tests, plus the
 * tool-error calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeasureScalarData_Dispatch
    {
        #region DES                                          
        /// <summary>
        /// The two handle getters return VARIANTs, so the underlying type of each handle is not
        /// fixed by this interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetRCI2SignalHandle();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetRCI2GrpHandle();
        /// <summary>
        /// Unlike the array and matrix interfaces, these getters return plain types: Boolean as
        /// VARIANT_BOOL, String as BSTR, and Double or Int32 as their direct COM equivalents.
        /// </summary>
        Boolean GetBooleanPhysValue();
        String GetCharPhysValue();
        Double GetDoublePhysValue();
        /// <summary>
        /// GetFloatPhysValue returns Double and GetLongPhysValue returns Int32, the same types as
        /// the Double and Integer getters, so COM clients see no narrower or wider type for them.
        /// </summary>
        Double GetFloatPhysValue();
        Double GetImplValue();
        Int32 GetIntegerPhysValue();
        Int32 GetLongPhysValue();
        Boolean IsScalar();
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
        Boolean IsMatrix();
        Boolean IsCube3();
        Boolean IsCube4();
        Boolean IsOneDTable();
        Boolean IsReadOnly();
        Boolean IsRescaleDistribution();    
        Boolean IsRescaleOneDTable();       
        Boolean IsRescaleTwoDTable();       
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
