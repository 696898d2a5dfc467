using System;
using de.dorsavel.cebra.toolAPI;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// A call of a class-side method of the other side, sent to the class by its name (C).
    /// </summary>
    [ ComVisible(false) ]
    public class ClassMethodCall : MethodCall
    {
        private string className;

        public ClassMethodCall(string className, string selector, ToolAPI owner) : base(selector)
        {
            this.className = className;
        }

        internal override void appendReceiver(CebraMessage msg)
        {
            msg.catItem(new ClassName(className));
        }
    }
}
