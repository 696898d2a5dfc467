/*
 * Declares the IDispatch-only COM contract for a license manager. It creates user-defined
 * features, lists the available ones as a VARIANT and looks one up by name as an IDispatch, and it
 * also offers heartbeat, active-state and log-writing calls.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DorsavelLicenseManager_Dispatch {
        /// <summary>
        /// The version is passed as two 32-bit ints, majorVersion and minorVersion, whereas a
        /// feature's Version member returns a string.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateUserDefinedFeature(string name, string featureName, int majorVersion, int minorVersion);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAllAvailableFeatures();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetFeatureNamed(string name);

        bool Heartbeat();

        bool IsActive();

        bool WriteToLogFile(string text);

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsToolErrorAvailable();

        bool Equals(object hndl);

        int GetHashCode();
    }
}
