/*
 * Declares the IDispatch-only COM contract for an experiment data item, made up almost entirely of
 * Is* type tests plus Label and the tool-error members. CalibrationTwoDTableData_Dispatch and
 * CalibrationThreeDTableData_Dispatch both re-declare this whole member set, because none of these
 * interfaces names a base interface.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ExperimentDataItem_Dispatch {
        bool IsArray();

        bool IsCalibrationDataItem();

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

        bool IsThreeDTable();

        bool IsFourDTable();

        /// <summary>
        /// Apart from the tool-error members and GetHashCode, Label is the only member here that
        /// returns something other than a bool.
        /// </summary>
        string Label();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsAbstractDevice();

        bool IsExperiment();

        bool IsExperimentDevice();

        bool IsExperimentElement();

        bool IsToolErrorAvailable();

        bool IsUserInterface();

        bool Equals(object hndl);

        int GetHashCode();
    }
}
