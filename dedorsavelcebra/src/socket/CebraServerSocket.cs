using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// The callback server: listens on a port and serves each connection of the other side with
    /// a CebraServer.
    /// </summary>
    [ ComVisible(false) ]
    public class CebraServerSocket
    {
        private TcpListener listener;

        public CebraServerSocket(int port)
        {
            listener = new TcpListener(IPAddress.Any, port);
            // A port whose last connections are still closing can be taken again at once.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Thread accepter = new Thread(new ThreadStart(accept));
            accepter.Name = "Cebra server at port " + port;
            accepter.IsBackground = true;
            accepter.Start();
        }

        private void accept()
        {
            try
            {
                while (true)
                    new CebraServer(listener.AcceptTcpClient());
            }
            catch (SocketException)
            {
                // The listener was closed.
            }
        }
    }
}
