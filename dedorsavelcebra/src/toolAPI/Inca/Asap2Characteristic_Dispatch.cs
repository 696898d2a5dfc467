/*
 * Declares the late-bound COM contract for a characteristic entry, reached by name through
 * IDispatch. Besides address, bounds, data type and computation-method access, it exposes X, Y and
 * Z sizes and a list of axis descriptions, returned as a VARIANT.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2Characteristic_Dispatch
  {
    #region Methods
    /// <summary>
    /// Returned as a VARIANT rather than an IDispatch pointer, so the result can carry a SAFEARRAY
    /// of axis description handles.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAxisDescriptions();
    bool IsCharacteristic();
    bool IsCurve();
    bool IsMap();
    /// <summary>
    /// Each size is a 32-bit signed int, and each axis has its own getter, so a caller needs up to
    /// three calls to read all the dimensions.
    /// </summary>
    int GetXSize();
    int GetYSize();
    int GetZSize();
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
    bool IsMatrix();
    bool IsMeasurement();
    bool IsScalar();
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
