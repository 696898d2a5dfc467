/*
 * Holds the per-ECU answers to one request: a list of ECU ids and a table from id to
 * KWP2000Response, which COM sees through CarbResponse_Dispatch.
 */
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
    responses = Hashtable.Synchronized( new Hashtable() );
    ecus= new Int16 [0];
  }

  public CarbResponse( Int16[] ecusIds, Hashtable rsp )
  { 
    // Keeps the caller's table itself, so the caller must key it by int to match the lookup below.
    responses = rsp;
    ecus = ecusIds;
  }

  public virtual Int16[] EcuIds()
  {
    return  ecus;
  }
  
  public virtual KWP2000Response GetResponseForEcuId( Int16 ecuId )
  {
    // The key is widened to int because a boxed Int16 never equals a boxed int key; a missing id
    // gives an empty KWP2000Response(null), never null.
    KWP2000Response res =  (KWP2000Response) responses[ (int )ecuId ];
    if ( res == null ) {
      return new KWP2000Response( null );
    }  else {
      return res;
    }
  }
  
  public virtual bool IsError()
  {
    // Judged only by the id list; the table is not checked.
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
       // A narrowing cast, so ids outside the Int16 range do not keep their value.
       Int16 p_0 = (Int16)ecuId; 
       return this.GetResponseForEcuId(p_0); 
   }
}
}
