/*
 * Base for tool-API items tied to a database. Each instance gets a sender and an identifier at
 * construction, and may also keep the DataBase it came from. A set of virtual Is... kind
 * predicates each return false here, so a subclass overrides only the one matching its kind and
 * callers can test an item's kind without casting.
 */
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System;
using System.Windows.Forms;
namespace de.dorsavel.cebra.toolAPI.Common
{
    public abstract class PersistentItem :SmalltalkToolAPI
    {
        /// <summary>
        /// Set only by the public constructor; it stays null for items built through the
        /// sender-only constructor, so GetDataBase then returns null.
        /// </summary>
        protected internal DataBase dataBase;
        /// <summary>
        /// Lets subclasses build an item from a sender alone, without a database, leaving dataBase
        /// null.
        /// </summary>
        protected internal PersistentItem(ClientSender sender, Identifiable h) : base(sender)
        {
            setIdentifier(h);
        }
        /// <summary>
        /// The sender is read from the database, so db must be non-null or base(db.Sender) throws
        /// before the body runs.
        /// </summary>
        public PersistentItem(DataBase db, Identifiable h) : base(db.Sender)
        {
            dataBase = db;
            setIdentifier(h);
        }
        /// <summary>
        /// Case-insensitive match of item against four fixed names, done by upper-casing both
        /// sides; e.g. "Cont" gives true and "int" gives false. A null item throws at ToUpper.
        /// </summary>
        protected internal static bool checkNumericType(String item)
        {
            if (item.ToUpper().Equals("log".ToUpper()))
            {
                return true;
            }
            if (item.ToUpper().Equals("sdisc".ToUpper()))
            {
                return true;
            }
            if (item.ToUpper().Equals("udisc".ToUpper()))
            {
                return true;
            }
            if (item.ToUpper().Equals("cont".ToUpper()))
            {
                return true;
            }
            return false;
        }
        public DataBase GetDataBase()
        {
            return dataBase;
        }

        /// <summary>
        /// These error overrides only forward to the base and add no behavior of their own.
        /// </summary>
        public override int GetToolErrorCode()
        {
            return base.GetToolErrorCode();
        }

        public override String GetToolErrorMessage()
        {
            return base.GetToolErrorMessage();
        }
        /// <summary>
        /// Kind predicates: each returns false here, and a subclass overrides the matching one to
        /// return true.
        /// </summary>
        public virtual bool IsAbstractBlockDiagramElement()
        {
            return false;
        }
        public virtual bool IsAbstractMethod()
        {
            return false;
        }
        public virtual bool IsAscetDiagram()
        {
            return false;
        }
        public virtual bool IsAscetProjectFile()
        {
            return false;
        }
        public virtual bool IsCodeGenerator()
        {
            return false;
        }
        public virtual bool IsConfiguration()
        {
            return false;
        }
        public virtual bool IsConfigurationItem()
        {
            return false;
        }
        public virtual bool IsDataBaseItem()
        {
            return false;
        }
        public virtual bool IsDeviceDescription()
        {
            return false;
        }
        public virtual bool IsFormula()
        {
            return false;
        }
        public virtual bool IsHWDevice()
        {
            return false;
        }
        public virtual bool IsHWSubDevice()
        {
            return false;
        }
        public virtual bool IsHWSystem()
        {
            return false;
        }
        public virtual bool IsImplInfo()
        {
            return false;
        }
        public virtual bool IsModelElement()
        {
            return false;
        }
        public virtual bool IsSubDeviceDescription()
        {
            return false;
        }
        public virtual bool IsSystemDescription()
        {
            return false;
        }
        public virtual bool IsTarget()
        {
            return false;
        }
        public virtual bool IsTask()
        {
            return false;
        }

        public override bool IsToolErrorAvailable()
        {
            return base.IsToolErrorAvailable();
        }
    }
}
