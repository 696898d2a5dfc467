/*
 * Declares the late-bound COM contract for a message-box handle, whose members callers reach by
 * name through IDispatch; every member returns a plain bool, int or string, so no object handle
 * ever passes through it.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
  [ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface MessageBox_Dispatch
  {
    #region Methods
    /// <summary>
    /// Close shares its name and bool result with View_Dispatch.Close, so a script can close either
    /// kind of handle with the same call.
    /// </summary>
    bool Close();
    bool IsDialog();
    bool IsUserInterface();
    bool IsView();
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
