using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// Sends CebraMessages over the connection of one ToolClient. All API objects that talk to
    /// the same host and port share one sender.
    /// </summary>
    [ ComVisible(false) ]
    public class ClientSender
    {
        private ToolClient client;
        private int users = 1;

        internal ClientSender(ToolClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Counts one more API object on this connection.
        /// </summary>
        internal void addUser()
        {
            lock (this)
                users++;
        }

        /// <summary>
        /// Sends a message without waiting for an answer. Writes are serialized, since several
        /// threads may call.
        /// </summary>
        internal bool sendMessage(CebraMessage msg)
        {
            lock (this)
                return client.sendCebraMessage(msg);
        }

        /// <summary>
        /// Sends a request under a new id and blocks until its answer arrives. The order is
        /// registered before sending, so a fast answer is not lost; if the connection is gone,
        /// the answer comes back empty.
        /// </summary>
        internal CebraMessage sendOrder(CebraMessage msg)
        {
            Cebra.getNewIdentifier(msg);
            ClientOrder order = new ClientOrder(msg);
            client.addOrder(order);
            if (!sendMessage(msg))
                client.answerOrder(order.answer);
            order.answer.block();
            return order.answer;
        }

        public void SwitchLoggingOff()
        {
            client.SwitchLoggingOff();
        }

        public void SwitchLoggingOn()
        {
            client.SwitchLoggingOn();
        }
    }
}
