using System;
using de.dorsavel.types;
using de.dorsavel.cebra.toolAPI;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// A call of a method of an object of the other side, sent to it by its id (O).
    /// </summary>
    [ ComVisible(false) ]
    public class InstanceMethodCall : MethodCall
    {
        private RemoteHandle receiver;

        /// <summary>
        /// A null or null-handle receiver throws NullHandleException: there is nobody to call.
        /// </summary>
        public InstanceMethodCall(Identifiable receiver, string selector, ToolAPI owner) : base(selector)
        {
            if (receiver == null || receiver.nullHandle())
                throw new NullHandleException("No remote object for " + selector);
            this.receiver = new RemoteHandle(receiver);
        }

        internal override void appendReceiver(CebraMessage msg)
        {
            msg.catItem((Identifiable)receiver);
        }
    }
}
