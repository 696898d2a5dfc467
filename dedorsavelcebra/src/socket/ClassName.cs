/*
 * Holds one string passed to its internal constructor, so only this assembly can create instances.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.socket
{
    /// <summary>
    /// Keeps this class hidden from COM even when the assembly itself is COM-visible.
    /// </summary>
    [ComVisible(false)]
    public class ClassName
    {
        internal string name;
        internal ClassName(string s)
        {
            name = s;
        }
    }
}
