using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// An error item: a code and its text. The text is never null, since the message writer
    /// takes its length.
    /// </summary>
    [ ComVisible(false) ]
    public class ErrorHandle
    {
        public int errcode;
        public string errmsg;

        public ErrorHandle(int code) : this(code, "")
        {
        }

        public ErrorHandle(int code, string msg)
        {
            errcode = code;
            errmsg = msg == null ? "" : msg;
        }

        public override string ToString()
        {
            return "Error " + errcode + ": " + errmsg;
        }
    }
}
