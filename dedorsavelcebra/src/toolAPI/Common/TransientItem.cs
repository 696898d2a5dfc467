/*
 * Base for tool-API items that keep no database. Each is built from a sender and an identifier,
 * and offers virtual Is... kind predicates that each return false here, so a subclass overrides
 * only the one matching its kind.
 */
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System;
using System.Windows.Forms;

namespace de.dorsavel.cebra.toolAPI.Common
{
    public abstract class TransientItem :SmalltalkToolAPI
    {
        /// <summary>
        /// No database is stored; the identifier is set right after the base constructor binds the
        /// sender.
        /// </summary>
        public TransientItem(ClientSender sender, Identifiable h) : base(sender)
        {
            setIdentifier(h);
        }

        /// <summary>
        /// Forwards to the base unchanged, as do GetToolErrorMessage and IsToolErrorAvailable.
        /// </summary>
        public override int GetToolErrorCode()
        {
            return base.GetToolErrorCode();
        }

        public override String GetToolErrorMessage()
        {
            return base.GetToolErrorMessage();

        }
        public virtual bool IsAbstractDevice()
        {
            return false;
        }
        public virtual bool IsExperiment()
        {
            return false;
        }
        public virtual bool IsExperimentDataItem()
        {
            return false;
        }
        public virtual bool IsExperimentDevice()
        {
            return false;
        }
        public virtual bool IsExperimentElement()
        {
            return false;
        }

        public override bool IsToolErrorAvailable()
        {
            return base.IsToolErrorAvailable();
        }
        /// <summary>
        /// Belongs to the same kind-predicate set as those above and returns false unless
        /// overridden.
        /// </summary>
        public virtual bool IsUserInterface()
        {
            return false;
        }
    }
}
