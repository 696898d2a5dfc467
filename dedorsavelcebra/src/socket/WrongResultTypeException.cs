using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {

    /// <summary>
    /// Exception-Klasse fuer die Socket-Ebene, wenn auf eine falsche Art von Item(Handle)
    /// bei einem Zugriff gegriffen wird.
    /// </summary>
    [ Serializable ]
    [ ComVisible(false) ]
    public class WrongResultTypeException : Exception
    {
        /// <summary>
        /// Without a message, Message falls back to the default text of Exception.
        /// </summary>
        public WrongResultTypeException() : base() { }

        /// <summary>
        /// s becomes the Message seen by whoever catches it.
        /// </summary>
        public WrongResultTypeException(string s) : base(s) { }

    }
}
