/*
 * Abstract base for dialog wrappers around a remote handle; IsDialog is overridden to return true.
 */
namespace de.dorsavel.cebra.toolAPI.Common
{
    using de.dorsavel.cebra.socket;
    using de.dorsavel.types;

    public abstract class Dialog : UserInterface
    {
        public Dialog(ClientSender sender, Identifiable h) : base(sender, h)
        {
        }

        public override bool IsDialog()
        {
            return true;
        }
    }
}
