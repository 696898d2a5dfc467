using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// One item of a CebraMessage: its type letter and its value (null for V).
    /// </summary>
    [ ComVisible(false) ]
    internal class ItemHandle
    {
        internal char type;
        internal object oHandle;

        /// <summary>
        /// The name carried by a C item.
        /// </summary>
        internal string ClassName
        {
            get
            {
                if (type != 'C')
                    throw new WrongItemTypeException("Class name expected, found " + type);
                return ((de.dorsavel.cebra.socket.ClassName)oHandle).name;
            }
        }

        /// <summary>
        /// The .NET type that matches the item, used to find a method overload; null for V.
        /// </summary>
        internal Type ClassOfItem
        {
            get
            {
                switch (type)
                {
                    case 'A': return typeof(char);
                    case 'B': return typeof(sbyte);
                    case 'D': return typeof(double);
                    case 'F': return typeof(float);
                    case 'I': return typeof(int);
                    case 'L': return typeof(long);
                    case 'S': return typeof(short);
                    case 'T': return typeof(bool);
                    case 'Z': return typeof(string);
                    case 'V': return null;
                    default: return oHandle == null ? null : oHandle.GetType();
                }
            }
        }

        internal object readObject()
        {
            return oHandle;
        }

        internal int readInteger()
        {
            if (type != 'I' && type != 'S' && type != 'B')
                throw new WrongItemTypeException("Integer expected, found " + type);
            return Convert.ToInt32(oHandle);
        }

        internal string readString()
        {
            if (type == 'V')
                return null;
            if (type != 'Z')
                throw new WrongItemTypeException("String expected, found " + type);
            return (string)oHandle;
        }
    }
}
