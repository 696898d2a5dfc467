using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess;
using System.Runtime.InteropServices.ComTypes;

namespace de.dorsavel.cebra.toolAPI.Inca {
[ GuidAttribute("5D41B39E-F672-4BC4-A307-DDD3AA4D5171")]
[ ClassInterface(ClassInterfaceType.None)]
[ ComVisible(true)]
[ ProgIdAttribute("Inca.CarbResponse")]
public class CarbResponse  : CarbResponse_Dispatch
{

  public CarbResponse()
  { 
    // The default instance has no ids, so IsError reports true until another instance is built
    // with data.
    responses = Hashtable.Synchronized( new Hashtable() );
    ecus= new Int16 [0];
  }

  /// <summary>
  /// Both arguments are stored as given, without copying; ecusIds should not be null, since IsError
  /// and NumberOfResponses read its Length.
  /// </summary>
  public CarbResponse( Int16[] ecusIds, Hashtable rsp )
  { 
    responses = rsp;
    ecus = ecusIds;
  }

  public virtual Int16[] EcuIds()
  {
    return  ecus;
  }
  
  public virtual KWP2000Response GetResponseForEcuId( Int16 ecuId )
  {
    // Keys are boxed int, not Int16; a Hashtable key of boxed short would not match, so the cast
    // is needed for lookups to hit.
    KWP2000Response res =  (KWP2000Response) responses[ (int )ecuId ];
    if ( res == null ) {
      // An unknown id yields an empty response object rather than null, so callers never get null
      // back.
      return new KWP2000Response( null );
    }  else {
      return res;
    }
  }
  
  public virtual bool IsError()
  {
    // Error means no control unit answered; the response table itself is not consulted.
    return ecus.Length==0;
  }

  public virtual int NumberOfResponses()
  {
    return ecus.Length;
  }

  //###################
  // privates
  //###################
  private Hashtable responses;
  private Int16[] ecus;

   object CarbResponse_Dispatch.EcuIds() {
       return Adapter.ToObject(this.EcuIds()); 
   }


   object CarbResponse_Dispatch.GetResponseForEcuId(int ecuId) { 
       // The COM-side int is narrowed to Int16; values outside -32768..32767 wrap, so 40000
       // becomes -25536.
       Int16 p_0 = (Int16)ecuId; 
       return this.GetResponseForEcuId(p_0); 
   }
}

[ GuidAttribute("5C756BFB-E2C1-46DF-B2C4-06CA57184750")]
[ ClassInterface(ClassInterfaceType.None)]
[ ComVisible(true)]
[ ProgIdAttribute("Inca.IncaOnlineExperimentMcd3Ext")]
public class IncaOnlineExperimentMcd3Ext  : IncaCOM.de.dorsavel.util.IInternalTagIncaComApiDotNetPublicWrapper, Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess.ITagIncaComApiDotNetPublicWrapper, IncaOnlineExperimentMcd3Ext_Dispatch
{
    private Type _MCD3Ext_ComType;
    private object _MCD3Ext_ComTunneleddotNETInstance;
    internal IncaOnlineExperimentMcd3Ext()
    {
        // The actual work runs in an out-of-process .NET server reached through a dispatch object;
        // every public method forwards to it by late binding.
        this._MCD3Ext_ComTunneleddotNETInstance = Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess.DotNetAsLocalServerLoader.LoadLocalServerDotNETComponent_ForDispatch(IncaOnlineExperimentMcd3Ext._ServerFleshInstanceGUID);
        this._MCD3Ext_ComType = this._MCD3Ext_ComTunneleddotNETInstance.GetType();
     }

    ~IncaOnlineExperimentMcd3Ext()
    {
        try
        {
            if (this._MCD3Ext_ComTunneleddotNETInstance != null)
            {
                // Runs on the finalizer thread; the exception is logged rather than thrown, since
                // an exception escaping a finalizer would end the process.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this._MCD3Ext_ComTunneleddotNETInstance);
            }
        } catch( Exception ex) {
           ToolAPI.LogEntryStatic( this.GetType().FullName +"~IncaOnlineExperimentMcd3Ext(): com cleanup failed. -> COMError: "+ex);
        }
    }
    public string GetVariableInformation(string deviceName)
    {
        object[] pars = new object[] { deviceName };
        // The member name must match the server's method exactly, because it is resolved at call
        // time.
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
