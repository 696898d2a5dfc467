/*
 * Declares the late-bound COM contract for a computation method entry, reached by name through
 * IDispatch. It returns its conversion type, format and unit as strings, and it can change the
 * unit and comment.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2CompuMethod_Dispatch
  {
    #region Methods
    string GetConversionType();
    /// <summary>
    /// This member has the same name and empty parameter list as object.GetType but returns a
    /// string. An implementing class must therefore supply it through an explicit interface
    /// implementation or by hiding the inherited method.
    /// </summary>
    string GetType();
    string GetFormat();
    string GetUnit();
    bool SetUnit( string unit);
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
