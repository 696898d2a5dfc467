using System;
using System.Net.Sockets;
using System.Threading;
using de.dorsavel.util;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// One connection of the callback server. It reads each request in the Cebra wire format
    /// with the ToolClient reader, evaluates it in a ServerScript, which sends the answer back
    /// through send.
    /// </summary>
    [ ComVisible(false) ]
    public class CebraServer : ToolClient
    {
        internal CebraServer(TcpClient client) : base()
        {
            clientSocket = client;
            client.NoDelay = true;
            responseStream = client.GetStream();
            sendStream = responseStream;
            lf = new LogFile(Cebra.cebraLogPath + Cebra.FS + "CebraServer.log");
            Thread reader = new Thread(new ThreadStart(serve));
            reader.Name = "Cebra server connection";
            reader.IsBackground = true;
            reader.Start();
        }

        private void serve()
        {
            CebraMessage msg;
            while ((msg = receiveCebraMessage()) != null)
                new ServerScript(msg, this);
            clientSocket.Close();
        }

        public void send(CebraMessage msg)
        {
            lock (this)
                sendCebraMessage(msg);
        }

        /// <summary>
        /// Ends a connection of the callback server. With waitForScripts it first waits, at most
        /// timeOut ms, until no ServerScript is running.
        /// </summary>
        public static void shutDownCebraServer(CebraServer server, bool waitForScripts, long timeOut)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeOut);
            while (waitForScripts && ServerScript.hasInstances() && DateTime.Now < end)
                Thread.Sleep(25);
            if (server != null)
                server.clientSocket.Close();
        }
    }
}
