/*
 * Declares the IDispatch-only COM contract for a device in an experiment. It covers
 * acquisition-rate queries and switches, signal-group scaling lookups, target reset, start and
 * stop, and device-kind tests. Rate lists and the activation result cross as VARIANTs and the
 * module crosses as an IDispatch. Names, rates and signal-group names go in as BSTRs.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ExperimentDevice_Dispatch {
        /// <summary>
        /// Both activation members take the rate name as a string, but
        /// ActivateRci2ForAcquisitionRate returns a VARIANT while DeActivateRci2ForAcquisitionRate
        /// returns only a bool.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ActivateRci2ForAcquisitionRate(string name);

        bool CanAssignProject();

        bool DeActivateRci2ForAcquisitionRate(string name);

        /// <summary>
        /// Both lookups are keyed by signal-group name: the scaling factor comes back as a double
        /// and the scaling unit as a 32-bit int.
        /// </summary>
        double GetA2lScalingFactorOfSignalGroup(string signalGroupName);

        int GetA2lScalingUnitOfSignalGroup(string signalGroupName);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAllAcquisitionRates();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAllAcquisitionRatesFor(string aVarName);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetASAP2Module();

        string GetDeviceType();

        string GetName();

        string GetProjectDataBasePath();

        double GetSampleRateFor(string aName);

        /// <summary>
        /// IsAcquisitionRateAvailable takes the rate as a string, the same type as the names passed
        /// to the activation members.
        /// </summary>
        bool IsAcquisitionRateAvailable(string rate);

        bool SetAsyncBuffersToInvalid();

        bool IsActive();

        bool IsCANMonitoringDevice();

        bool IsExperimentDevice();

        bool IsKwp2000Device();

        bool IsOutputDevice();

        bool IsWorkbaseDevice();

        bool IsEtherCATSupported();

        bool IsFULISupported();

        bool ResetTarget();

        bool StartTargetOS();

        bool StopTargetOS();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsAbstractDevice();

        bool IsExperiment();

        bool IsExperimentDataItem();

        bool IsExperimentElement();

        bool IsToolErrorAvailable();

        bool IsUserInterface();

        bool Equals(object hndl);

        int GetHashCode();
    }
}
