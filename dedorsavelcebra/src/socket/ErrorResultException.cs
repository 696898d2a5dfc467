using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// Thrown when the tool answered a call with an error item, or did not answer it.
    /// </summary>
    [ Serializable ]
    [ ComVisible(false) ]
    public class ErrorResultException : Exception
    {
        public ErrorResultException() : base() { }
        public ErrorResultException(string s) : base(s) { }
    }
}
