using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// The control character of an X item (e.g. 'A' alive, 'Q' quit).
    /// </summary>
    [ ComVisible(false) ]
    public class ControlSequence
    {
        internal char controlCharacter;

        internal ControlSequence(char c)
        {
            controlCharacter = c;
        }
    }
}
