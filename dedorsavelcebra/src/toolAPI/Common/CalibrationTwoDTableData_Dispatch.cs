/*
 * Declares the IDispatch-only COM contract for a calibration data item with two axes. The value
 * and the X and Y distributions are read as bare IDispatch objects and written back through Set
 * members that take them as VARIANTs. It holds the same member groups as
 * CalibrationThreeDTableData_Dispatch without any Z-axis member, and it re-declares the whole
 * ExperimentDataItem_Dispatch member set because no base interface is named. Per-axis bound,
 * increment and source-label queries sit beside item-level hard and weak bounds, and each has an
 * Impl variant.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface CalibrationTwoDTableData_Dispatch {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetValue();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetXDistribution();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetYDistribution();

        bool IsTwoDTable();

        /// <summary>
        /// dispatch_matrix is a plain object parameter, so it travels as a VARIANT that holds the
        /// caller's IDispatch, whereas the paired GetValue returns IDispatch directly.
        /// </summary>
        bool SetValue(object dispatch_matrix);

        bool SetXDistribution(object dispatch_dis);

        bool SetYDistribution(object dispatch_dis);

        double GetCalibrationImplYAxisMinIncrement();

        double GetCalibrationImplYAxisWeakBoundMax();

        double GetCalibrationImplYAxisWeakBoundMin();

        double GetCalibrationYAxisMinIncrement();

        /// <summary>
        /// Like every string in these interfaces, the source label is marshaled by default as a
        /// BSTR over COM.
        /// </summary>
        string GetCalibrationYAxisSourceLabel();

        double GetCalibrationYAxisWeakBoundMax();

        double GetCalibrationYAxisWeakBoundMin();

        bool SetYAxisWeakBoundtoHardBound();

        double GetCalibrationImplXAxisMinIncrement();

        double GetCalibrationImplXAxisWeakBoundMax();

        double GetCalibrationImplXAxisWeakBoundMin();

        double GetCalibrationXAxisMinIncrement();

        string GetCalibrationXAxisSourceLabel();

        double GetCalibrationXAxisWeakBoundMax();

        double GetCalibrationXAxisWeakBoundMin();

        bool SetXAxisWeakBoundtoHardBound();

        int GetAddress();

        string GetAddressAsHexString();

        double GetCalibrationHardBoundMax();

        double GetCalibrationHardBoundMin();

        double GetCalibrationImplHardBoundMax();

        double GetCalibrationImplHardBoundMin();

        double GetCalibrationImplMinIncrement();

        double GetCalibrationImplWeakBoundMax();

        double GetCalibrationImplWeakBoundMin();

        double GetCalibrationMinIncrement();

        double GetCalibrationWeakBoundMax();

        double GetCalibrationWeakBoundMin();

        bool IsCalibrationDataItem();

        bool SetWeakBoundtoHardBound();

        bool IsArray();

        bool IsCurveAxis();

        bool IsCurveAxisOneDTable();

        bool IsCurveAxisTwoDTable();

        bool IsDistribution();

        bool IsExperimentDataItem();

        bool IsMatrix();

        bool IsCube3();

        bool IsCube4();

        bool IsMeasureDataItem();

        bool IsOneDTable();

        bool IsReadOnly();

        bool IsRescaleDistribution();

        bool IsRescaleOneDTable();

        bool IsRescaleTwoDTable();

        bool IsScalar();

        bool IsThreeDTable();

        bool IsFourDTable();

        string Label();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsAbstractDevice();

        bool IsExperiment();

        bool IsExperimentDevice();

        bool IsExperimentElement();

        bool IsToolErrorAvailable();

        bool IsUserInterface();

        /// <summary>
        /// A script calls Equals by name and passes the other handle as a VARIANT. The body comes
        /// from the implementing class's public Equals(object), whether inherited or overridden.
        /// </summary>
        bool Equals(object hndl);

        int GetHashCode();
    }
}
