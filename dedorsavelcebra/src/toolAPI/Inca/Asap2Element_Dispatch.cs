/*
 * Declares the late-bound COM contract for a generic entry that has only a name and a comment,
 * reached by name through IDispatch. Its members are the shared naming, removal, error and
 * kind-test set that every other entry interface here also declares.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Asap2Element_Dispatch
  {
    #region Methods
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
