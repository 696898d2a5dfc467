using System;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// The handle under which ObjectTable keeps a local object that is passed to the other side.
    /// </summary>
    [ ComVisible(false) ]
    public class Identifier : ObjectHandle
    {
        public Identifier() : base() { }
    }
}
