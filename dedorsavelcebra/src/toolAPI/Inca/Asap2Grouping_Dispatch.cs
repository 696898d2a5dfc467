/*
 * Declares the late-bound COM contract for a grouping entry, reached by name through IDispatch. It
 * exposes the characteristic, label and measurement lists and the IsRoot test shared with the
 * function and group interfaces, but it has no sub-function or sub-group members.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2Grouping_Dispatch
  {
    #region Methods
    /// <summary>
    /// Returned as a VARIANT, so a caller must unpack it, for example as a SAFEARRAY, instead of
    /// invoking members on it directly.
    /// </summary>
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
