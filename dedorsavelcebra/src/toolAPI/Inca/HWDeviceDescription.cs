/*
 * Exposes a remote hardware device description to COM clients. Each public query builds an
 * instance method call named by a selector string, appends any argument, sends it with call, and
 * then reads a string or a remote object handle from the command. Returned handles are wrapped in
 * new HWSystemDescription or HWSubDeviceDescription objects that share this object's Sender. Every
 * remote query catches any exception, logs it with the type and method name, and returns null. The
 * explicit HWDeviceDescription_Dispatch members forward to these queries and hand their results
 * back typed as object.
 */
namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// Ccom class HWDeviceDescription
    /// </summary>
    [System.Runtime.InteropServices.Guid("C1177E3C-79F8-4905-9DFA-2F6D19827C49")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ProgId("Inca.HWDeviceDescription")]
    public class HWDeviceDescription : de.dorsavel.cebra.toolAPI.Common.PersistentItem, HWDeviceDescription_Dispatch
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public HWDeviceDescription( de.dorsavel.cebra.socket.ClientSender s, de.dorsavel.types.Identifiable h )
            : base( s, h ) { }
        /// <summary>
        /// getAllSubDeviceDescriptions
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        public virtual HWSubDeviceDescription[] GetAllSubDeviceDescriptions()
        {
            // Any failure from here to the return, whether in building the command, the remote
            // call or wrapping the results, is logged below and becomes a null result rather than
            // an empty array.
            try
            {
                var cmd = createInstanceMethodCall( "getAllSubDeviceDescriptions" );
                call( cmd );
                // The call's result handle is a remote collection; it is wrapped as an
                // OrderedCollection using this object cast to ToolAPI, and
                // getRemoteObjectsFromCollection then yields one handle per element.
                OrderedCollection col = new OrderedCollection( (ToolAPI)this, cmd.ResultRemoteObject );
                de.dorsavel.types.Identifiable[] idents = getRemoteObjectsFromCollection( col );
                // The array is sized to the handle count, so an empty remote collection gives an
                // empty array, not null; for example, 3 handles give 3 wrappers in the same order,
                // each built with this object's Sender.
                var wrapedItems = new HWSubDeviceDescription[idents.Length];
                for (int i = 0; i < idents.Length; ++i)
                    wrapedItems[i] = new HWSubDeviceDescription( Sender, idents[i] );
                return wrapedItems;
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".GetAllSubDeviceDescriptions(): failed -> APIError: " + e );
            }
            // Reached only after a logged exception, so null here means the call failed rather
            // than that no sub-device descriptions exist.
            return null;
        }
        /// <summary>
        /// getName
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        public virtual string GetName()
        {
            try
            {
                var cmd = createInstanceMethodCall( "getName" );
                call( cmd );
                // The remote result is returned as a string; null is returned only after a logged
                // failure.
                return cmd.ResultString;
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".GetName(): failed -> APIError: " + e );
            }
            return null;
        }
        /// <summary>
        /// getParentSystemDescription
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        public virtual HWSystemDescription GetParentSystemDescription()
        {
            try
            {
                var cmd = createInstanceMethodCall( "getParentSystemDescription" );
                call( cmd );
                // The parent handle is wrapped with the same Sender; nothing here checks that the
                // handle really denotes a system description.
                return new HWSystemDescription( Sender, cmd.ResultRemoteObject );
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".GetParentSystemDescription(): failed -> APIError: " + e );
            }
            return null;
        }
        /// <summary>
        /// getSubDeviceDescription:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        public virtual HWSubDeviceDescription GetSubDeviceDescription(string aName)
        {
            try 
            {
                // Across this code, selectors carry one colon per appended argument; here the
                // single name follows.
                var cmd = createInstanceMethodCall( "getSubDeviceDescription:" );
                cmd.appendParameter( aName );
                call( cmd );
                return new HWSubDeviceDescription( Sender, cmd.ResultRemoteObject );
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".GetSubDeviceDescription(): failed -> APIError: " + e );
            }
            return null;
        }
        /// <summary>
        /// Inherited from de.dorsavel.cebra.toolAPI.Common.PersistentItem
        /// </summary>
        public override bool IsDeviceDescription()
        {
            // Answers the PersistentItem type query with true for instances of this class.
            return true;
        }
    #region Explicit interface implementation for interface HWDeviceDescription_Dispatch
        /// <summary>
        /// getAllSubDeviceDescriptions
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDeviceDescription
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        object HWDeviceDescription_Dispatch.GetAllSubDeviceDescriptions()
        {
            // The typed array, or null after a failure, goes through Adapter.ToObject before it
            // reaches the COM caller as object.
            var v_HWSubDeviceDescription = this.GetAllSubDeviceDescriptions();
            // SupportInterface OrderedCollection_ArrayAdapter
            return Adapter.ToObject<HWSubDeviceDescription>( v_HWSubDeviceDescription );
        }
        /// <summary>
        /// getParentSystemDescription
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSystemDescription
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        object HWDeviceDescription_Dispatch.GetParentSystemDescription()
        {
            // Forwarded unchanged; the COM signature returns object, so the HWSystemDescription or
            // null passes back untyped.
            var v_HWSystemDescription = this.GetParentSystemDescription();
            return v_HWSystemDescription;
        }
        /// <summary>
        /// getSubDeviceDescription:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDeviceDescription
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription_Dispatch
        /// </summary>
        object HWDeviceDescription_Dispatch.GetSubDeviceDescription(string aName)
        {
            var v_HWSubDeviceDescription = this.GetSubDeviceDescription(aName);
            return v_HWSubDeviceDescription;
        }
        #region Covariant result and parameter conversion interface PersistentItemUserIF_Dispatch
        /// <summary>
        /// getDataBase
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.PersistentItemUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.DataBase
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.PersistentItemUserIF_Dispatch
        /// </summary>
        object HWDeviceDescription_Dispatch.GetDataBase()
        {
            // GetDataBase comes from the base class; this member only exposes its result through
            // the dispatch interface as object.
            var v_DataBase = this.GetDataBase();
            return v_DataBase;
        }
        #endregion // Covariant result and parameter conversion interface PersistentItemUserIF_Dispatch
    #endregion
 }
}
