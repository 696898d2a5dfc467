/*
 * Declares the late-bound COM contract for a function entry, reached by name through IDispatch. It
 * returns the function's input, local and output measurements, sub-functions, characteristics and
 * labels, each as a VARIANT, along with a version string and the shared naming and comment
 * members.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2Function_Dispatch
  {
    #region Methods
    /// <summary>
    /// Each GetAll member returns a VARIANT rather than an IDispatch pointer, so one call can hand
    /// back a SAFEARRAY of handles, not just a single object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllInputMeasurements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllLocalMeasurements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllOutputMeasurements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllSubFunctions();
    /// <summary>
    /// The version is returned as a BSTR string and is not split into numeric parts.
    /// </summary>
    string GetFunctionVersion();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllCharacteristics();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllDefinedCharacteristics();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllLabels();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllMeasurements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllReferencedCharacteristics();
    bool IsRoot();
    string GetComment();
    string GetName();
    bool Remove();
    bool Rename( string name);
    bool SetComment( string comment);
    int GetToolErrorCode();
    string GetToolErrorMessage();
    bool IsAbstractDevice();
    bool IsExperiment();
    bool IsExperimentDataItem();
    bool IsExperimentDevice();
    bool IsExperimentElement();
    bool IsToolErrorAvailable();
    bool IsUserInterface();
    bool Equals(object hndl);
    int GetHashCode();
    #endregion
  }
}
