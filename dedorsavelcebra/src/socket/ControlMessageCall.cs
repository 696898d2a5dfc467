using System;
using de.dorsavel.cebra.toolAPI;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// A control message (X): the receiver is the connection itself. The control character is
    /// the selector's first letter, so alive goes out as 'A' and quit as 'Q'.
    /// </summary>
    [ ComVisible(false) ]
    public class ControlMessageCall : MethodCall
    {
        private char control;

        public ControlMessageCall(string selector) : base(selector)
        {
            control = Char.ToUpper(selector[0]);
        }

        /// <summary>
        /// The quit message, which ends the connection of the owner.
        /// </summary>
        public ControlMessageCall(ToolAPI owner) : this("quit")
        {
        }

        internal override void appendReceiver(CebraMessage msg)
        {
            msg.catItem(new ControlSequence(control));
        }
    }
}
