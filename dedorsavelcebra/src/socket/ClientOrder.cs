using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// An open request. Its answer carries the request's id, so the receiver finds the order by
    /// the id of the incoming message; the caller blocks on the answer until it is released.
    /// </summary>
    [ ComVisible(false) ]
    internal class ClientOrder
    {
        internal CebraMessage answer;

        internal ClientOrder(CebraMessage request)
        {
            answer = request.answer();
        }
    }
}
