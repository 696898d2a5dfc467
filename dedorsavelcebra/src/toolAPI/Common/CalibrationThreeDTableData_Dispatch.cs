/*
 * Declares the late-bound COM contract for a calibration data item with three axes, exposed only
 * through IDispatch so scripting clients bind each call by name at run time. Callers read the
 * value and each of the X, Y and Z distributions as bare IDispatch objects, and write them back
 * through the matching Set members, which take the object inside a VARIANT. Bounds and minimum
 * increments come as one item-level set and one set per axis, and each set has an Impl
 * counterpart. No base interface is declared, so the members shared with
 * ExperimentDataItem_Dispatch and CalibrationTwoDTableData_Dispatch are declared again here.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    /// <summary>
    /// No member carries a DispIdAttribute, so dispatch identifiers are generated from declaration
    /// order. Inserting or reordering members can change the identifiers that cached or early-bound
    /// clients hold. Lookups by name are not affected.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface CalibrationThreeDTableData_Dispatch {
        /// <summary>
        /// The IDispatch return marshaling hands the caller an object reference with no static
        /// type, so the caller has to find out what kind of object it is through further late-bound
        /// calls on it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetValue();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetXDistribution();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetYDistribution();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetZDistribution();

        bool IsThreeDTable();

        /// <summary>
        /// The parameter has no MarshalAs, so an object parameter is marshaled by default as a
        /// VARIANT, and a script passes its IDispatch wrapped in one. The bool result travels as a
        /// VARIANT_BOOL, with true as -1 and false as 0.
        /// </summary>
        bool SetValue(object dispatch_cube3);

        bool SetXDistribution(object dispatch_dis);

        bool SetYDistribution(object dispatch_dis);

        bool SetZDistribution(object dispatch_dis);

        /// <summary>
        /// The Z-axis group has the same shape as the Y and X groups below it: Impl and plain weak
        /// bounds and increment, a source label, and a call named for setting that axis's weak
        /// bound to its hard bound.
        /// </summary>
        double GetCalibrationImplZAxisMinIncrement();

        double GetCalibrationImplZAxisWeakBoundMax();

        double GetCalibrationImplZAxisWeakBoundMin();

        double GetCalibrationZAxisMinIncrement();

        string GetCalibrationZAxisSourceLabel();

        double GetCalibrationZAxisWeakBoundMax();

        double GetCalibrationZAxisWeakBoundMin();

        bool SetZAxisWeakBoundtoHardBound();

        double GetCalibrationImplYAxisMinIncrement();

        double GetCalibrationImplYAxisWeakBoundMax();

        double GetCalibrationImplYAxisWeakBoundMin();

        double GetCalibrationYAxisMinIncrement();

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

        /// <summary>
        /// GetAddress crosses COM as a signed 32-bit integer, so any value from 0x80000000 upward
        /// reads as negative on the caller's side, while GetAddressAsHexString returns text.
        /// </summary>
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

        bool IsTwoDTable();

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
        /// An inherited public method can implement an interface member, so the implementing
        /// class's Object members already satisfy Equals and GetHashCode. Listing them here only
        /// puts them in the dispatch table.
        /// </summary>
        bool Equals(object hndl);

        int GetHashCode();
    }
}
