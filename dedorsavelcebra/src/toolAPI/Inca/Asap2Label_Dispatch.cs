/*
 * Declares the late-bound COM contract for a label entry, reached by name through IDispatch. It
 * provides address, bounds, data type and computation-method access, kind tests, and the shared
 * naming and comment members.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2Label_Dispatch
  {
    #region Methods
    /// <summary>
    /// As a signed 32-bit int, this cannot show addresses at or above 0x80000000 as positive
    /// values; 0xFFFFFFFF, for example, reads as -1. GetAddressAsHexString returns the address as a
    /// string.
    /// </summary>
    int GetAddress();
    string GetAddressAsHexString();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetCompuMethod();
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetDataItem();
    string GetDataType();
    double GetLowerBound();
    double GetUpperBound();
    bool IsArray();
    bool IsAxisPoints();
    bool IsCharacteristic();
    bool IsMatrix();
    bool IsMeasurement();
    bool IsScalar();
    /// <summary>
    /// The argument carries no MarshalAs attribute, so it is received as a VARIANT rather than as a
    /// typed IDispatch pointer.
    /// </summary>
    bool SetCompuMethod( object dispatch_compuMethod);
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
