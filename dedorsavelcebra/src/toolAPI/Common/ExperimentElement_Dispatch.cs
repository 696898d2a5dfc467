/*
 * Declares the IDispatch-only COM contract for an element of an experiment. It returns its Asap2
 * label, device and value as bare IDispatch objects and its name as a string, and it offers
 * OpenView and Is* type tests. The Cube3, Cube4 and Distribution calibration element interfaces
 * carry the same members in a different order, so a script written for one of them binds by name
 * against the others.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ExperimentElement_Dispatch {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetAsap2Label();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDevice();

        string GetName();

        /// <summary>
        /// Because GetValue is marshaled as IDispatch rather than as a VARIANT, the value always
        /// reaches the caller as an object reference and never as a plain number or string.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetValue();

        bool IsArray();

        bool IsCalibrationElement();

        bool IsDistribution();

        bool IsExperimentElement();

        bool IsMatrix();

        bool IsMeasureElement();

        bool IsOneDTable();

        bool IsScalar();

        bool IsTwoDTable();

        bool IsCube3();

        bool IsCube4();

        bool IsThreeDTable();

        bool IsFourDTable();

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
