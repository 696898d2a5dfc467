/*
 * Declares the late-bound COM contract for a group entry, reached by name through IDispatch. It
 * returns referenced measurements, sub-functions, sub-groups, characteristics and labels, each as
 * a VARIANT, together with a root test and the shared naming and comment members.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2Group_Dispatch
  {
    #region Methods
    /// <summary>
    /// Like every GetAll member in this interface, it returns a VARIANT, so the result can be an
    /// array rather than a single handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllReferencedMeasurements();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllSubFunctions();
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAllSubGroups();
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
