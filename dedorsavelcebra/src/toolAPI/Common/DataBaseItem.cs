/*
 * Wraps one remote database item as a COM-visible object. Each operation builds an
 * InstanceMethodCall for a remote selector, appends its arguments in selector order, sends it with
 * call() and reads the typed result. Any exception is caught, logged through logEntry under the
 * runtime type's full name, and turned into null or false instead of being rethrown. Returned
 * remote handles become wrapper objects through identifyComponent on the database or on a folder.
 * The Is... predicates return false here, except IsDataBaseItem, which returns true. The explicit
 * DataBaseItem_Dispatch members forward COM calls to the typed methods, casting object arguments
 * to Folder.
 */
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
    using System;
    using System.Runtime.InteropServices;
    using de.dorsavel.types;

    /// <summary>
    /// ProgId and Guid register the class for COM clients; with ClassInterfaceType.None no class
    /// interface is generated, so COM reaches the object only through DataBaseItem_Dispatch.
    /// </summary>
    [ProgId("Inca.DataBaseItem"), ClassInterface(ClassInterfaceType.None), Guid("A1F27918-7483-4C1B-BFDD-F602A208DA2D"), ComVisible(true)]
    public class DataBaseItem : PersistentItem, DataBaseItem_Dispatch
    {
        /// <summary>
        /// Binds the remote handle h to the database db through the PersistentItem constructor.
        /// </summary>
        public DataBaseItem(DataBase db,  de.dorsavel.types.Identifiable h) : base(db, h)
        {
        }

        /// <summary>
        /// The database is taken from the folder before the base constructor runs, so a null f
        /// throws a NullReferenceException here.
        /// </summary>
        public DataBaseItem(Folder f, de.dorsavel.types.Identifiable h) : base(f.GetDataBase(), h)
        {
        }

        /// <summary>
        /// Hides the inherited Copy with `new`, so the version that runs depends on the static type
        /// of the reference. The remote copyItem: call is sent with the new name, and the returned
        /// handle is resolved through this item's database; any failure gives null.
        /// </summary>
        public new DataBaseItem Copy(string name)
        {
            try
            {
                // Each appendParameter fills the next colon of the selector, so the order of
                // appends must match the selector.
                InstanceMethodCall call = base.createInstanceMethodCall("copyItem:");
                call.appendParameter(name);
                this.call(call);
                return this.GetDataBase().identifyComponent(call.ResultRemoteObject);
            }
            catch (Exception exception)
            {
                // base.GetType() is Object.GetType, so the log shows the runtime type, for example
                // a subclass's full name, not always DataBaseItem.
                this.logEntry(base.GetType().FullName + ".Copy(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// A null folder or one with a null handle is rejected before any remote call and gives
        /// null. On success the copy is resolved through the target folder, not through this item's
        /// database.
        /// </summary>
        public virtual DataBaseItem CopyToFolder(string name, Folder folder)
        {
            if ((folder == null) || folder.nullHandle())
            {
                this.logEntry(base.GetType().FullName + ".CopyToFolder(): failed -> item is invald");
                return null;
            }
            try
            {
                // Two selector parts take name first and folder second, in that order.
                InstanceMethodCall call = base.createInstanceMethodCall("copyItem:toFolderObject:");
                call.appendParameter(name);
                call.appendParameter(folder);
                this.call(call);
                return folder.identifyComponent(call.ResultRemoteObject);
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".CopyToFolder(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// Returns true once the remote export returns without an exception; the remote result is
        /// not turned into the return value. The three arguments map in order to export:,
        /// multipleFile: and withRef:.
        /// </summary>
        public bool ExportToFile(string fileName, bool multipleFiles, bool reference)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("export:multipleFile:withRef:");
                call.appendParameter(fileName);
                call.appendParameter(multipleFiles);
                call.appendParameter(reference);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".ExportToFile(): Export failed. -> APIError" + exception);
            }
            return false;
        }

        /// <summary>
        /// Access-right getters return the remote boolean. On failure they also return false, so a
        /// caller cannot tell a denied right from a failed call except through the log.
        /// </summary>
        public bool GetAccessRightApplication()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getAccessRightApplication");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetAccessRightApplication(): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool GetAccessRightCodeGeneration()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getAccessRightCodeGeneration");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetAccessRightCodeGeneration(): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool GetAccessRightExecute()
        {
            try
            {
                // The remote selector is getAccessRightExecution, which differs from the C# method
                // name; it pairs with setAccessRightExecution: in SetAccessRightExecute.
                InstanceMethodCall call = base.createInstanceMethodCall("getAccessRightExecution");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetAccessRightExecute(): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool GetAccessRightRead()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getAccessRightRead");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetAccessRightRead(): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool GetAccessRightWrite()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getAccessRightWrite");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetAccessRightWrite(): failed -> APIError: " + exception);
            }
            return false;
        }

        /// <summary>
        /// Sends getReferencedItemsRecursive: with false as its only argument. The returned remote
        /// collection is wrapped in an OrderedCollection, unpacked into handles, and each handle is
        /// resolved into a DataBaseItem. Handles that resolve to null are skipped, so the array can
        /// be shorter than the remote collection. Every exception gives null; only the
        /// ErrorResultException branch logs the exception text.
        /// </summary>
        public virtual DataBaseItem[] GetAllReferecedDataBaseItems()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getReferencedItemsRecursive:");
                call.appendParameter(false);
                this.call(call);
                OrderedCollection oc = new OrderedCollection(this, call.ResultRemoteObject);
                Identifiable[] remoteObjectsFromCollection = this.getRemoteObjectsFromCollection(oc);
                // The list starts with capacity 10 and grows as items are added; it is then copied
                // into an array sized exactly to the count.
                System.Collections.ArrayList list = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
                for (int i = 0; i < remoteObjectsFromCollection.Length; i++)
                {
                    // GetParentFolder() sends a remote call on every iteration. If it fails it
                    // returns null, this line then throws a NullReferenceException, and the
                    // general catch makes the whole method return null. Example: three handles of
                    // which one resolves to null give an array of two items.
                    DataBaseItem item = GetParentFolder().identifyComponent(remoteObjectsFromCollection[i]);
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
                DataBaseItem[] array = new DataBaseItem[list.Count];
                list.CopyTo(array);
                return array;
            }
            catch (NullHandleException)
            {
                this.logEntry(base.GetType().FullName + ".GetAllReferecedDataBaseItems(): failed. :(");
                return null;
            }
            catch (ErrorResultException exception2)
            {
                this.logEntry(base.GetType().FullName + ".GetAllReferecedDataBaseItems(): failed -> API Error: " + exception2);
                return null;
            }
            catch (Exception)
            {
                this.logEntry(base.GetType().FullName + ".GetAllReferecedDataBaseItems(): failed.");
                return null;
            }
        }

        /// <summary>
        /// Returns the remote comment string, or null after logging if the call throws.
        /// </summary>
        public virtual string GetComment()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getItemComment");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetComment(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// Reads the remote getDisallowOverwrite flag; false also stands for a failed call.
        /// </summary>
        public bool GetDisallowImport()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getDisallowOverwrite");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetDisallowImport(): failed -> APIError: " + exception);
            }
            return false;
        }

        /// <summary>
        /// The name is the remote label (getLabel), the same value SetName writes with setLabel:.
        /// </summary>
        public string GetName()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getLabel");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetName(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// Returns the remote getFolderPathName string, or null on failure.
        /// </summary>
        public string GetNameWithPath()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getFolderPathName");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetNameWithPath(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// The OID comes back as a string; failure gives null.
        /// </summary>
        public string GetOID()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getOID");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetOID(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// The cast to Folder throws InvalidCastException if the resolved component is not a
        /// Folder; that exception is caught and null is returned. A null from identifyComponent
        /// passes through the cast as null.
        /// </summary>
        public Folder GetParentFolder()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getParentFolder");
                this.call(call);
                return (Folder) this.GetDataBase().identifyComponent(call.ResultRemoteObject);
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetParentFolder(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// Reads the remote getTypeLabel string. The COM member DataBaseItem_Dispatch.GetType is
        /// routed here, so COM callers see this label, while C# callers still get Object.GetType.
        /// </summary>
        [DORSAVELMethodName("GetType")]
        public string GetComponentType()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getTypeLabel");
                this.call(call);
                return call.ResultString;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".GetComponentType(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// Each kind predicate is virtual and returns false here, so only a subclass that overrides
        /// one reports that kind. Callers can test the kind without casting.
        /// </summary>
        public virtual bool IsAsap2CanDB()
        {
            return false;
        }

        public virtual bool IsAsap2Catalog()
        {
            return false;
        }

        public virtual bool IsAsap2Item()
        {
            return false;
        }

        public virtual bool IsAsap2Project()
        {
            return false;
        }

        public virtual bool IsAutosarFolder()
        {
            return false;
        }
        
        public virtual bool IsAutosarFileDescription()
        {
            return false;
        }

        public virtual bool IsAsap2ProjectFolder()
        {
            return false;
        }

        public virtual bool IsAscetContainer()
        {
            return false;
        }

        public virtual bool IsAscetFolder()
        {
            return false;
        }

        public virtual bool IsAscetNetwork()
        {
            return false;
        }

        public virtual bool IsAscetProject()
        {
            return false;
        }

        public virtual bool IsAscetProtocol()
        {
            return false;
        }

        public virtual bool IsClass()
        {
            return false;
        }

        public virtual bool IsCodeComponent()
        {
            return false;
        }

        public virtual bool IsComponent()
        {
            return false;
        }

        public virtual bool IsConditionalTable()
        {
            return false;
        }

        public virtual bool IsCTBlock()
        {
            return false;
        }

        public virtual bool IsCTComponent()
        {
            return false;
        }

        /// <summary>
        /// Overrides the inherited predicate so this class and its subclasses report true unless a
        /// subclass overrides it again.
        /// </summary>
        public override bool IsDataBaseItem()
        {
            return true;
        }

        public virtual bool IsDataSet()
        {
            return false;
        }

        public virtual bool IsDiscreteComponent()
        {
            return false;
        }

        public virtual bool IsEnumeration()
        {
            return false;
        }

        public virtual bool IsExperimentEnvironment()
        {
            return false;
        }

        public virtual bool IsODXProject()
        {
            return false;
        }

        public virtual bool IsFolder()
        {
            return false;
        }

        public virtual bool IsFunctionalComponent()
        {
            return false;
        }

        public virtual bool IsHardwareConfiguration()
        {
            return false;
        }

        public virtual bool IsIcon()
        {
            return false;
        }

        public virtual bool IsIncaFolder()
        {
            return false;
        }

        public virtual bool IsModule()
        {
            return false;
        }

        public virtual bool IsProject()
        {
            return false;
        }

        public virtual bool IsSignal()
        {
            return false;
        }

        public virtual bool IsStateMachine()
        {
            return false;
        }

        /// <summary>
        /// Checks the folder the same way as CopyToFolder. Returns true once
        /// moveItemToFolderObject: returns without an exception, and false after logging otherwise.
        /// </summary>
        public virtual bool Move(Folder folder)
        {
            if ((folder == null) || folder.nullHandle())
            {
                this.logEntry(base.GetType().FullName + ".Move(): failed -> item is invald");
                return false;
            }
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("moveItemToFolderObject:");
                call.appendParameter(folder);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".Move(): failed -> APIError: " + exception);
            }
            return false;
        }

        /// <summary>
        /// Access-right setters report true when the remote call returns without an exception,
        /// whatever the remote reply is. The log line includes the requested value, for example
        /// "SetAccessRightRead(False)".
        /// </summary>
        public bool SetAccessRightApplication(bool aBool)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setAccessRightApplication:");
                call.appendParameter(aBool);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetAccessRightApplication(" + aBool + "): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool SetAccessRightCodeGeneration(bool aBool)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setAccessRightCodeGeneration:");
                call.appendParameter(aBool);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetAccessRightCodeGeneration(" + aBool + "): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool SetAccessRightExecute(bool aBool)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setAccessRightExecution:");
                call.appendParameter(aBool);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetAccessRightExecute(" + aBool + "): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool SetAccessRightRead(bool aBool)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setAccessRightRead:");
                call.appendParameter(aBool);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetAccessRightRead(" + aBool + "): failed -> APIError: " + exception);
            }
            return false;
        }

        public bool SetAccessRightWrite(bool aBool)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setAccessRightWrite:");
                call.appendParameter(aBool);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetAccessRightWrite(" + aBool + "): failed -> APIError: " + exception);
            }
            return false;
        }

        /// <summary>
        /// Unlike the other setters, SetComment returns the boolean the remote setItemComment: call
        /// returns. Failure still gives false.
        /// </summary>
        public virtual bool SetComment(string comment)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setItemComment:");
                call.appendParameter(comment);
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetComment(): failed -> APIError: " + exception);
            }
            return false;
        }

        /// <summary>
        /// Writes the remote disallow-overwrite flag, the same flag GetDisallowImport reads.
        /// </summary>
        public bool SetDisallowImport(bool aBool)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setDisallowOverwrite:");
                call.appendParameter(aBool);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetDisallowImport(" + aBool + "): failed -> APIError: " + exception);
            }
            return false;
        }

        /// <summary>
        /// Writes the remote label. The requested name is put into the log text on failure.
        /// </summary>
        public bool SetName(string aName)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setLabel:");
                call.appendParameter(aName);
                this.call(call);
                Identifiable resultRemoteObject = call.ResultRemoteObject;
                return true;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".SetName(" + aName + "): failed -> APIError: " + exception);
            }
            return false;
        }
        
        /// <summary>
        /// Returns the remote boolean; false also results when the call throws.
        /// </summary>
        public bool IsReparsingRequired()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("isReparsingRequired");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".IsReparsingRequired(): Export failed. -> APIError" + exception);
            }
            return false;
        }

        /// <summary>
        /// Returns the remote reparse result, or false when the call throws.
        /// </summary>
        public bool Reparse()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("reparse");
                this.call(call);
                return call.ResultBoolean;
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".Reparse(): Export failed. -> APIError" + exception);
            }
            return false;
        }

        
    /// <summary>
    /// The explicit dispatch members hand COM clients results typed as object and forward to the
    /// typed methods above.
    /// </summary>
    object DataBaseItem_Dispatch.Copy(string name)
        {
            return this.Copy(name);
        }

        /// <summary>
        /// The cast sits outside any try block, so a non-Folder argument throws
        /// InvalidCastException to the COM caller. A null argument casts to null, and CopyToFolder
        /// then logs and returns null.
        /// </summary>
        object DataBaseItem_Dispatch.CopyToFolder(string name, object dispatch_folder)
        {
            Folder f = (Folder) dispatch_folder;
            return this.CopyToFolder(name, f);
        }

        /// <summary>
        /// The typed array, which may be null on failure, is converted by Adapter.ToObject before
        /// being returned to COM.
        /// </summary>
        object DataBaseItem_Dispatch.GetAllReferecedDataBaseItems()
        {
            return Adapter.ToObject<DataBaseItem>(this.GetAllReferecedDataBaseItems());
        }

        object DataBaseItem_Dispatch.GetParentFolder()
        {
            return this.GetParentFolder();
        }

        /// <summary>
        /// Explicit implementation, so the COM member GetType returns the type label without hiding
        /// Object.GetType for C# code.
        /// </summary>
        string DataBaseItem_Dispatch.GetType()
        {
            return this.GetComponentType();
        }

        bool DataBaseItem_Dispatch.Move(object dispatch_folder)
        {
            Folder f = (Folder) dispatch_folder;
            return this.Move(f);
        }

        /// <summary>
        /// Exposes the inherited GetDataBase result to COM as object.
        /// </summary>
        object DataBaseItem_Dispatch.GetDataBase()
        {
            return this.GetDataBase();
        }
        
    }
}
