using System;
using System.Collections;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {

    /// <summary>
    /// <p>Allgemein zugaengliche Hashtable, die jedem
    /// weiterzugebendem Objekt (Identifiable) einen eindeutigen Identifier zuordnet.</p>
    /// <p>Das Zusaetzliche <code>registered</code>-Flag zeigt an, ob
    /// das jeweilige Objekt schon aufgenommen wurde.</p>
    /// </summary>
    [ ComVisible(false) ]
    internal class ObjectTable
    {
        private static Hashtable objectTable = Hashtable.Synchronized(new Hashtable(101));

        private ObjectTable() { }

        /// <summary>
        /// This method stores a specific <tt>Identifiable</tt> object at the ObjectTable.
        /// </summary>
        /// <returns>The stored item or a reference to it.</returns>
        /// <param name="obj">The object which will be stored.</param>
        internal static Identifiable addToObjectTable(Identifiable obj)
        {
            if (obj == null) return new Identifier();

            if (obj.Registered) return obj;

            objectTable[obj.getIdentifier()] = obj;
            obj.Registered = true;
            return obj;
        }

        /// <summary>
        /// This method stores a <tt>non Identifiable</tt> object at the ObjectTable.
        /// </summary>
        /// <returns>A reference to the stored item.</returns>
        /// <param name="obj">The object which will be stored.</param>
        internal static Identifiable addToObjectTable(object obj)
        {
            if (obj == null) return new Identifier();

            Identifier id = new Identifier();
            Cebra.getNewIdentifier(id);
            objectTable[id.getIdentifier()] = obj;
            id.Registered = true;
            return id;
        }

        /// <summary>
        ///  Get item from ObjectTable. It also translates:
        ///  Identifier(1) to double.PositiveInfinity and
        ///  Identifier(2) to double.NegativeInfinity
        /// </summary>
        internal static Object getFromObjectTable(Identifiable obj)
        {
            long key = obj.getIdentifier();
            if (key == 1) return double.PositiveInfinity;
            if (key == 2) return double.NegativeInfinity;
            return objectTable[key];
        }

        /// <summary>
        /// Remove item from ObjectTable.
        /// </summary>
        /// <returns>The removed item.</returns>
        public static Object removeFromObjectTable(Identifiable obj)
        {
            if (obj == null) return (Object)null;
            Object ret = objectTable[obj.getIdentifier()];
            objectTable.Remove(obj.getIdentifier());
            return ret;
        }
    }
}
