using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// Reads the answers of one connection and hands each to its open order. When the connection
    /// ends, a message cannot be read or a quit arrives, all open orders are answered empty so
    /// that no caller stays blocked.
    /// </summary>
    [ ComVisible(false) ]
    public class ClientReceiver : SupportClass.ThreadClass
    {
        private ToolClient client;

        internal ClientReceiver(ToolClient client, string name) : base(name)
        {
            this.client = client;
        }

        public override void Run()
        {
            CebraMessage msg;
            while ((msg = client.receiveCebraMessage()) != null && !msg.isQuitMessage())
                client.answerOrder(msg);
            client.answerAllOpenOrders();
        }
    }
}
