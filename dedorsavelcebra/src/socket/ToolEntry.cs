using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {

    /// <summary>
    /// The class <code>ToolEntry</code> represents a entry in the
    /// telephone book of the Cebra instance.
    /// </summary>
    [ ComVisible(false) ]
    public class ToolEntry
    {
        /// <summary>
        /// The string version of the host name of the ServerSocket.
        /// </summary>
        public string host0;

        /// <summary>
        /// The string version of the port number of the ServerSocket.
        /// </summary>
        public string port0;

        /// <summary>
        /// The host name of the ServerSocket.
        /// </summary>
        public string host;

        /// <summary>
        /// The port number of the ServerSocket.
        /// </summary>
        public int port;

        /// <summary>
        /// Standard Constructor for creation of Tool entries in the telephone book.
        /// </summary>
        public ToolEntry() { }

        /// <summary>
        /// This constructor creates an Tool entry in the telephone book
        /// with the given host and port.
        /// </summary>
        public ToolEntry(string h, int p)
        {
            // Only host and port are set here; host0 and port0 stay null.
            host = h;
            port = p;
        }

        /// <summary>
        /// <code>Equals</code> checks if the port number and the host name are equals
        /// </summary>
        /// <returns><code>true</code> if both objects refer to the same port and same target address.</returns>
        public override bool Equals(Object obj)
        {
            // The same reference is equal without reading host, so this case holds even when host
            // is null.
            if (obj == this) return true;
            // A null obj fails the type test and yields false.
            if (!(obj is ToolEntry)) return false;
            if (((ToolEntry)obj).port != port) return false;
            // Hosts are compared case-insensitively, and only once the ports match; both entries
            // need a non-null host.
            if (((ToolEntry)obj).host.ToUpper().Equals(host.ToUpper())) return true;
            return false;
        }

        /// <summary>
        /// <code>GetHashCode</code> calculates the code in the telephone book.
        /// </summary>
        /// <returns>HashCode, calculated by host and port.</returns>
        public override int GetHashCode()
        {
            // The sum wraps silently on overflow in the default unchecked context. Host must not
            // be null.
            return port + host.GetHashCode();
        }
    }
}
