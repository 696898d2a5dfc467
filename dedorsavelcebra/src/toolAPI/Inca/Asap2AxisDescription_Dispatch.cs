/*
 * Declares the late-bound COM contract for an axis description entry, reached by name through
 * IDispatch. It provides address, bounds, data type and computation-method access, together with
 * the naming and comment members also found on the other entry interfaces.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2AxisDescription_Dispatch
  {
    #region Methods
    /// <summary>
    /// Returns a 32-bit int, so a count reaches the caller within the signed range of at most
    /// 2,147,483,647.
    /// </summary>
    int MaxAxisPoints();
    /// <summary>
    /// An int holds nothing above 2,147,483,647, so a 32-bit address of 0x80000000 or more can only
    /// arrive as a negative number. For example, 0x80000000 arrives as -2147483648.
    /// GetAddressAsHexString returns the address as a string.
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
    /// The argument arrives as a VARIANT, while GetCompuMethod returns an IDispatch pointer, so a
    /// handle obtained from GetCompuMethod can be passed back in here.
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
