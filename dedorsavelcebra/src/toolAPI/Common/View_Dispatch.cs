/*
 * Declares the late-bound COM contract for a view handle, reached by name through IDispatch. Every
 * member returns a bool, int or string, and none takes an object argument.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface View_Dispatch
  {
    #region Methods
    /// <summary>
    /// BringToFront takes no arguments and reports its outcome only as a bool.
    /// </summary>
    bool BringToFront();
    bool Close();
    bool IsExperimentView();
    bool IsView();
    bool IsDialog();
    bool IsUserInterface();
    int GetToolErrorCode();
    string GetToolErrorMessage();
    bool IsAbstractDevice();
    bool IsExperiment();
    bool IsExperimentDataItem();
    bool IsExperimentDevice();
    bool IsExperimentElement();
    bool IsToolErrorAvailable();
    bool Equals(object hndl);
    int GetHashCode();
    #endregion
  }
}
