/*
 * Declares the late-bound COM contract for a calibration element with IsCube4 at the head. It has
 * the member set of ExperimentElement_Dispatch, with IsCube4 and IsCalibrationElement moved to the
 * front. IDispatch clients look members up by name, so the reordering does not change how scripts
 * call them, although generated dispatch identifiers still follow declaration order.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Cube4CalibrationElement_Dispatch {
        bool IsCube4();

        bool IsCalibrationElement();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetAsap2Label();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDevice();

        string GetName();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetValue();

        bool IsArray();

        bool IsDistribution();

        bool IsExperimentElement();

        bool IsMatrix();

        bool IsMeasureElement();

        bool IsOneDTable();

        bool IsScalar();

        bool IsTwoDTable();

        bool IsCube3();

        bool IsThreeDTable();

        bool IsFourDTable();

        /// <summary>
        /// OpenView takes no argument and reports only a bool, marshaled as a VARIANT_BOOL.
        /// </summary>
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
    }
}
