/*
 * Declares the IDispatch-only COM contract for a license feature, with check-in and check-out
 * calls, a checked-out query, a system-defined flag, and the name and version as strings.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DorsavelLicenseFeature_Dispatch {
        bool CheckIn();

        bool CheckOut();

        bool IsCheckOut();

        bool IsSystemDefined();

        string Name();

        string Version();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsToolErrorAvailable();

        bool Equals(object hndl);

        int GetHashCode();
    }
}
