/*
 * Forwards variable-information queries to a .NET component loaded as a local COM server, calling
 * it by late binding. The constructor loads the instance for a fixed class GUID and caches its
 * runtime type. Each public method packs its arguments, invokes the same-named member through
 * reflection and casts the result to string or IStream.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace de.dorsavel.cebra.toolAPI.Inca {
[ GuidAttribute("5C756BFB-E2C1-46DF-B2C4-06CA57184750")]
[ ClassInterface(ClassInterfaceType.None)]
[ ComVisible(true)]
[ ProgIdAttribute("Inca.IncaOnlineExperimentMcd3Ext")]
public class IncaOnlineExperimentMcd3Ext  : IncaCOM.de.dorsavel.util.IInternalTagIncaComApiDotNetPublicWrapper, Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess.ITagIncaComApiDotNetPublicWrapper, IncaOnlineExperimentMcd3Ext_Dispatch
{
    /// <summary>
    /// Runtime type of the loaded instance, cached once so every call can reach members by name.
    /// </summary>
    private Type _MCD3Ext_ComType;
    private object _MCD3Ext_ComTunneleddotNETInstance;
    internal IncaOnlineExperimentMcd3Ext()
    {
        // The static GUID field is initialized before any instance constructor runs, so it is set
        // here.
        this._MCD3Ext_ComTunneleddotNETInstance = Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess.DotNetAsLocalServerLoader.LoadLocalServerDotNETComponent_ForDispatch(IncaOnlineExperimentMcd3Ext._ServerFleshInstanceGUID);
        this._MCD3Ext_ComType = this._MCD3Ext_ComTunneleddotNETInstance.GetType();
     }

    ~IncaOnlineExperimentMcd3Ext()
    {
        try
        {
            if (this._MCD3Ext_ComTunneleddotNETInstance != null)
            {
                // Drops all wrapper references at once instead of waiting for later collections.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this._MCD3Ext_ComTunneleddotNETInstance);
            }
        } catch( Exception ex) {
           // Errors are logged, not rethrown, since an exception escaping a finalizer ends the
           // process.
           ToolAPI.LogEntryStatic( this.GetType().FullName +"~IncaOnlineExperimentMcd3Ext(): com cleanup failed. -> COMError: "+ex);
        }
    }
    public string GetVariableInformation(string deviceName)
    {
        object[] pars = new object[] { deviceName };
        // Argument order in pars must match the server method's parameters; a missing member
        // surfaces as an exception from InvokeMember, and another result type fails the cast.
        return (string)this._MCD3Ext_ComType.InvokeMember("GetVariableInformation", System.Reflection.BindingFlags.InvokeMethod,
            null, this._MCD3Ext_ComTunneleddotNETInstance, pars);
    }

  
    public string GetVariableInformationTest( string deviceName, int count)
    {
        object[] pars = new object[] { deviceName, count };
        return (string)this._MCD3Ext_ComType.InvokeMember("GetVariableInformationTest", System.Reflection.BindingFlags.InvokeMethod,
            null, this._MCD3Ext_ComTunneleddotNETInstance, pars);
    }

    public IStream GetVariableInformationAsStream(string deviceName)
    {
        object[] pars = new object[] { deviceName };
        return (IStream)this._MCD3Ext_ComType.InvokeMember("GetVariableInformationAsStream", System.Reflection.BindingFlags.InvokeMethod,
            null, this._MCD3Ext_ComTunneleddotNETInstance, pars);
    }

  
    public IStream GetVariableInformationTestAsStream(string deviceName, int count)
    {
        object[] pars = new object[] { deviceName, count };
        return (IStream)this._MCD3Ext_ComType.InvokeMember("GetVariableInformationTestAsStream", System.Reflection.BindingFlags.InvokeMethod,
            null, this._MCD3Ext_ComTunneleddotNETInstance, pars);
    }

  static private Guid _ServerFleshInstanceGUID = new Guid("3893F332-6E76-4651-A8AA-2D0A17708283");
}
}
