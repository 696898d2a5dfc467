/*
 * Declares the late-bound COM contract for a calibration element with IsDistribution at the head.
 * Apart from order, its members match those of ExperimentElement_Dispatch and of the Cube3 and
 * Cube4 calibration element interfaces, with IsDistribution and IsCalibrationElement moved to the
 * front. Label, device and value come back as bare IDispatch objects.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DistributionCalibrationElement_Dispatch {
        bool IsDistribution();

        bool IsCalibrationElement();

        /// <summary>
        /// GetAsap2Label and GetDevice return IDispatch pointers, not text, and GetName and
        /// GetToolErrorMessage are the only string members here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetAsap2Label();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDevice();

        string GetName();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetValue();

        bool IsArray();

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
