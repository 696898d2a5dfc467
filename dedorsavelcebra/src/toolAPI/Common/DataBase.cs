/*
 * Wraps a remote database object so COM clients can browse, import, export, remove, save and close
 * it. Each remote operation builds an InstanceMethodCall from a selector string and its arguments,
 * sends it through the inherited call method, and reads the result back. Remote handles are turned
 * into local wrappers by identifyComponent. Collection results come back as an OrderedCollection,
 * are unpacked into handles, classified one at a time, and returned as typed arrays with
 * unrecognized entries dropped. Methods that make remote calls catch their own exceptions, log
 * them with logEntry and return null or false, while the explicit DataBase_Dispatch members adapt
 * arguments and results for COM.
 */
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// ClassInterfaceType.None means COM clients see no generated class interface and reach the
	/// members only through DataBase_Dispatch; the ProgId and Guid are the COM registration
	/// identity, so changing them breaks clients already bound to them.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.DataBase"), Guid("DD9BBCC6-47CF-4A3F-81C2-E68336AC53C6")]
	public class DataBase : SmalltalkToolAPI, DataBase_Dispatch
	{
		/// <summary>
		/// Used only inside log messages in Close and the auto-commit methods. It stays null when
		/// the one-argument constructor is used, and string concatenation then prints nothing in
		/// its place.
		/// </summary>
		protected internal string dataBaseName;
		/// <summary>
		/// Both constructors hand only t.Sender to the base class; the tool object itself is not
		/// kept.
		/// </summary>
		public DataBase(DorsavelTool t) : base(t.Sender)
		{
		}
		public DataBase(DorsavelTool t, string dataBaseName) : base(t.Sender)
		{
			this.dataBaseName = dataBaseName;
		}
		/// <summary>
		/// Classifies a remote handle as a local wrapper: a null handle gives null, a handle that
		/// isXXX matches with "Folder" becomes a Folder bound to this database, and anything else
		/// gives null. Every lookup and browse method below classifies through here, so an override
		/// changes what all of them return.
		/// </summary>
		public virtual DataBaseItem identifyComponent(Identifiable obj)
		{
			DataBaseItem result;
			if (obj == null)
			{
				result = null;
				return result;
			}
			try
			{
				// Only the "Folder" kind is recognized here, so a non-folder item yields null; the
				// array-returning methods skip such nulls without logging them.
				if (this.isXXX(obj, "Folder"))
				{
					result = new Folder(this, obj);
					return result;
				}
			}
			catch (Exception)
			{
				// A failure during classification is logged and becomes a null result instead of
				// propagating to the caller.
				this.logEntry(base.GetType().FullName + ".identifyComponent(): failed.");
			}
			result = null;
			return result;
		}
		/// <summary>
		/// Creates a top-level folder remotely and wraps the returned handle. If classification
		/// returns null, the cast passes null through. If a subclass classifies the result as
		/// another item type, the cast throws InvalidCastException, which the last catch logs
		/// before null is returned.
		/// </summary>
		public Folder AddFolder(string folderName)
		{
			try
			{
				// The selector's one keyword takes one parameter, so exactly one appendParameter
				// call must precede the call.
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("addTopFolder:");
				instanceMethodCall.appendParameter(folderName);
				this.call(instanceMethodCall);
				return (Folder)this.identifyComponent(instanceMethodCall.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".AddFolder(",
					folderName,
					"): failed :)"
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".AddFolder(",
					folderName,
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".AddFolder(",
					folderName,
					"): failed."
				}));
			}
			return null;
		}
		/// <summary>
		/// Returns only entries that classify to a non-null item reporting IsFolder. For example,
		/// three remote handles where one classifies to null and one is not a folder give an array
		/// of length 1. An empty remote collection gives an empty array; null means the call
		/// failed.
		/// </summary>
		public Folder[] GetAllFolders()
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("getAllTopFolders");
				this.call(instanceMethodCall);
				// The remote result is treated as an ordered collection handle and unpacked into
				// individual handles before classification.
				OrderedCollection collection = new OrderedCollection(this, instanceMethodCall.ResultRemoteObject);
				Identifiable[] remoteObjectsFromCollection = this.getRemoteObjectsFromCollection(collection);
				// The initial capacity of 10 is only a starting size; the list grows as needed,
				// and the final array below is sized to the exact count.
				ArrayList arrayList = ArrayList.Synchronized(new ArrayList(10));
				for (int i = 0; i < remoteObjectsFromCollection.Length; i++)
				{
					DataBaseItem dataBaseItem = this.identifyComponent(remoteObjectsFromCollection[i]);
					if (dataBaseItem != null && dataBaseItem.IsFolder())
					{
						arrayList.Add((Folder)dataBaseItem);
					}
				}
				// Copying into an array of exactly Count elements keeps the result typed as
				// Folder[] with no trailing null slots.
				Folder[] array = new Folder[arrayList.Count];
				arrayList.CopyTo(array);
				return array;
			}
			catch (NullHandleException)
			{
				this.logEntry(base.GetType().FullName + ".GetAllFolders(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(base.GetType().FullName + ".GetAllFolders(): failed -> API Error: " + (ex == null ? null : ex.ToString()));
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".GetAllFolders(): failed.");
			}
			return null;
		}
		/// <summary>
		/// Looks up a top-level folder by name. The null and cast behaviour is the same as in
		/// AddFolder, and every failure is logged.
		/// </summary>
		public Folder GetFolder(string folderName)
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("getTopFolder:");
				instanceMethodCall.appendParameter(folderName);
				this.call(instanceMethodCall);
				return (Folder)this.identifyComponent(instanceMethodCall.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetFolder(",
					folderName,
					"): failed :)"
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetFolder(",
					folderName,
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetFolder(",
					folderName,
					"): failed."
				}));
			}
			return null;
		}
		/// <summary>
		/// Unlike AddFolder and GetFolder, a NullHandleException here returns null without logging,
		/// so a missing item produces no log noise. API errors and other exceptions are still
		/// logged.
		/// </summary>
		public DataBaseItem GetItem(string itemName)
		{
			DataBaseItem result;
			try
			{
				// Searches by item name alone. GetItemInFolder narrows the search to one folder.
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("getItem:");
				instanceMethodCall.appendParameter(itemName);
				this.call(instanceMethodCall);
				result = this.identifyComponent(instanceMethodCall.ResultRemoteObject);
				return result;
			}
			catch (NullHandleException)
			{
				result = null;
				return result;
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetItem(",
					itemName,
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetItem(",
					itemName,
					"): failed."
				}));
			}
			result = null;
			return result;
		}
		/// <summary>
		/// Follows the same pattern as GetItem but looks the item up by its oid string. A
		/// NullHandleException is likewise silent.
		/// </summary>
		public DataBaseItem GetItemForOID(string oid)
		{
			DataBaseItem result;
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("getItemForOID:");
				instanceMethodCall.appendParameter(oid);
				this.call(instanceMethodCall);
				result = this.identifyComponent(instanceMethodCall.ResultRemoteObject);
				return result;
			}
			catch (NullHandleException)
			{
				result = null;
				return result;
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetItemForOID(",
					oid,
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetItemForOID(",
					oid,
					"): failed."
				}));
			}
			result = null;
			return result;
		}
		/// <summary>
		/// The parameters are appended in the order of the selector's keywords, item first and
		/// folder second. Swapping the two appendParameter calls would send the names to the wrong
		/// slots.
		/// </summary>
		public DataBaseItem GetItemInFolder(string itemName, string folderName)
		{
			DataBaseItem result;
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("getItem:inFolder:");
				instanceMethodCall.appendParameter(itemName);
				instanceMethodCall.appendParameter(folderName);
				this.call(instanceMethodCall);
				result = this.identifyComponent(instanceMethodCall.ResultRemoteObject);
				return result;
			}
			catch (NullHandleException)
			{
				// A NullHandleException is silent here as in GetItem, while the other failures are
				// logged with both names.
				result = null;
				return result;
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetItemInFolder(",
					itemName,
					",",
					folderName,
					"): Could not get item. API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".GetItemInFolder(",
					itemName,
					",",
					folderName,
					"): Could not get item."
				}));
			}
			result = null;
			return result;
		}
		/// <summary>
		/// Sends the same remote import as ImportFromFile but also returns the imported items.
		/// Every entry that classifies to non-null is kept, not just folders. An import that
		/// returns an empty collection gives an empty array, and a failure gives null.
		/// </summary>
		public virtual DataBaseItem[] ImportItemsFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag)
		{
			try
			{
				// The flags are appended after the file name as booleans, in the order the
				// three-keyword selector expects.
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("import:overwrite:discardImpl:");
				instanceMethodCall.appendParameter(aFileName);
				instanceMethodCall.appendParameter(overwriteFlag);
				instanceMethodCall.appendParameter(discardImplFlag);
				this.call(instanceMethodCall);
				OrderedCollection oc = new OrderedCollection(this, instanceMethodCall.ResultRemoteObject);
				Identifiable[] remoteObjectsFromCollection = this.getRemoteObjectsFromCollection(oc);
				ArrayList arrayList = ArrayList.Synchronized(new ArrayList(10));
				for (int i = 0; i < remoteObjectsFromCollection.Length; i++)
				{
					DataBaseItem dataBaseItem = this.identifyComponent(remoteObjectsFromCollection[i]);
					if (dataBaseItem != null)
					{
						arrayList.Add(dataBaseItem);
					}
				}
				DataBaseItem[] array = new DataBaseItem[arrayList.Count];
				arrayList.CopyTo(array);
				return array;
			}
			catch (NullHandleException)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".ImportItemsFromFile(",
					aFileName,
					",",
					overwriteFlag.ToString(),
					",",
					discardImplFlag.ToString(),
					"): failed. :("
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".ImportItemsFromFile(",
					aFileName,
					",",
					overwriteFlag.ToString(),
					",",
					discardImplFlag.ToString(),
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".ImportItemsFromFile(",
					aFileName,
					",",
					overwriteFlag.ToString(),
					",",
					discardImplFlag.ToString(),
					"): failed."
				}));
			}
			return null;
		}
		/// <summary>
		/// Returns whatever the remote browse yields for the name, filtered to entries
		/// identifyComponent recognizes. The empty, null and failure results behave as in
		/// ImportItemsFromFile.
		/// </summary>
		public DataBaseItem[] BrowseItem(string itemName)
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("browseItem:");
				instanceMethodCall.appendParameter(itemName);
				this.call(instanceMethodCall);
				OrderedCollection collection = new OrderedCollection(this, instanceMethodCall.ResultRemoteObject);
				Identifiable[] remoteObjectsFromCollection = this.getRemoteObjectsFromCollection(collection);
				ArrayList arrayList = ArrayList.Synchronized(new ArrayList(10));
				for (int i = 0; i < remoteObjectsFromCollection.Length; i++)
				{
					DataBaseItem dataBaseItem = this.identifyComponent(remoteObjectsFromCollection[i]);
					if (dataBaseItem != null)
					{
						arrayList.Add(dataBaseItem);
					}
				}
				DataBaseItem[] array = new DataBaseItem[arrayList.Count];
				arrayList.CopyTo(array);
				return array;
			}
			catch (NullHandleException)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".BrowseItem(",
					itemName,
					"): failed. :("
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".BrowseItem(",
					itemName,
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".BrowseItem(",
					itemName,
					"): failed."
				}));
			}
			return null;
		}
		/// <summary>
		/// Does the same as BrowseItem but limits the browse to one folder, appending item then
		/// folder to match the selector.
		/// </summary>
		public DataBaseItem[] BrowseItemInFolder(string itemName, string folderName)
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("browseItem:inFolder:");
				instanceMethodCall.appendParameter(itemName);
				instanceMethodCall.appendParameter(folderName);
				this.call(instanceMethodCall);
				OrderedCollection collection = new OrderedCollection(this, instanceMethodCall.ResultRemoteObject);
				Identifiable[] remoteObjectsFromCollection = this.getRemoteObjectsFromCollection(collection);
				ArrayList arrayList = ArrayList.Synchronized(new ArrayList(10));
				for (int i = 0; i < remoteObjectsFromCollection.Length; i++)
				{
					DataBaseItem dataBaseItem = this.identifyComponent(remoteObjectsFromCollection[i]);
					if (dataBaseItem != null)
					{
						arrayList.Add(dataBaseItem);
					}
				}
				DataBaseItem[] array = new DataBaseItem[arrayList.Count];
				arrayList.CopyTo(array);
				return array;
			}
			catch (NullHandleException)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".BrowseItemInFolder(",
					itemName,
					",",
					folderName,
					"): failed."
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".BrowseItemInFolder(",
					itemName,
					",",
					folderName,
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".BrowseItemInFolder(",
					itemName,
					",",
					folderName,
					"): failed."
				}));
			}
			return null;
		}
		/// <summary>
		/// Checks every item before any remote call is made. A null array, a null element or an
		/// element whose nullHandle() is true aborts the whole export with false. For example, [a,
		/// null, b] stops at index 1 and nothing is sent. An empty array passes the checks and
		/// exports an empty collection.
		/// </summary>
		public bool ExportToFile(DataBaseItem[] items, string aFilePath, bool multipleFiles, bool withReferences)
		{
			if (items == null)
			{
				this.logEntry(base.GetType().FullName + ".ExportToFile(): Unknown item.");
				return false;
			}
			for (int i = 0; i < items.Length; i++)
			{
				if (items[i] == null)
				{
					this.logEntry(base.GetType().FullName + ".ExportToFile(): Unknown item.");
					return false;
				}
				if (items[i].nullHandle())
				{
					this.logEntry(base.GetType().FullName + ".ExportToFile(): item not valid.");
					return false;
				}
			}
			try
			{
				// Packs the local wrappers into a remote ordered collection. This is inside the
				// try, so a failure while packing is logged like any other failure.
				OrderedCollection oc = this.setOrderedCollectionFromValues(items);
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("export:path:multipleFile:withRef:");
				instanceMethodCall.appendParameter(oc);
				instanceMethodCall.appendParameter(aFilePath);
				instanceMethodCall.appendParameter(multipleFiles);
				instanceMethodCall.appendParameter(withReferences);
				this.call(instanceMethodCall);
				// The remote result is read, and true only means that neither the call nor this
				// read threw. The content of the result is not checked.
				Identifiable resultRemoteObject = instanceMethodCall.ResultRemoteObject;
				return true;
			}
			catch (NullHandleException)
			{
				this.logEntry(base.GetType().FullName + ".ExportToFile(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(base.GetType().FullName + ".ExportToFile(): failed -> API Error: " + (ex == null ? null : ex.ToString()));
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".ExportToFile(): failed.");
			}
			return false;
		}
		/// <summary>
		/// Runs the same remote import as ImportItemsFromFile but reports only success or failure,
		/// without classifying the returned items.
		/// </summary>
		public bool ImportFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag)
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("import:overwrite:discardImpl:");
				instanceMethodCall.appendParameter(aFileName);
				instanceMethodCall.appendParameter(overwriteFlag);
				instanceMethodCall.appendParameter(discardImplFlag);
				this.call(instanceMethodCall);
				Identifiable resultRemoteObject = instanceMethodCall.ResultRemoteObject;
				return true;
			}
			catch (NullHandleException)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".ImportFromFile(",
					aFileName,
					",",
					overwriteFlag.ToString(),
					",",
					discardImplFlag.ToString(),
					"): failed. :("
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".ImportFromFile(",
					aFileName,
					",",
					overwriteFlag.ToString(),
					",",
					discardImplFlag.ToString(),
					"): failed -> API Error: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(string.Concat(new string[]
				{
					base.GetType().FullName,
					".ImportFromFile(",
					aFileName,
					",",
					overwriteFlag.ToString(),
					",",
					discardImplFlag.ToString(),
					"): failed."
				}));
			}
			return false;
		}
		/// <summary>
		/// Removes a folder object after the same null and nullHandle checks used by ExportToFile.
		/// The recursive flag only chooses which remote selector is sent, and the folder wrapper
		/// itself is passed as the parameter.
		/// </summary>
		public bool Remove(Folder aFolderItem, bool recursive)
		{
			if (aFolderItem == null)
			{
				this.logEntry(base.GetType().FullName + ".Remove(): Unknown item.");
				return false;
			}
			if (aFolderItem.nullHandle())
			{
				this.logEntry(base.GetType().FullName + ".Remove(): item not valid.");
				return false;
			}
			try
			{
				InstanceMethodCall instanceMethodCall;
				// The selector must be chosen before appendParameter, because the call object is
				// created from the selector.
				if (recursive)
				{
					instanceMethodCall = this.createInstanceMethodCall("removeFolderObjectRecursive:");
				}
				else
				{
					instanceMethodCall = this.createInstanceMethodCall("removeFolderObject:");
				}
				instanceMethodCall.appendParameter(aFolderItem);
				this.call(instanceMethodCall);
				Identifiable resultRemoteObject = instanceMethodCall.ResultRemoteObject;
				return true;
			}
			catch (NullHandleException)
			{
				this.logEntry(base.GetType().FullName + ".Remove(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(base.GetType().FullName + ".Remove(): failed -> API Error: " + (ex == null ? null : ex.ToString()));
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".Remove(): failed.");
			}
			return false;
		}
		/// <summary>
		/// Sends closeDatabase. The method returns true when the call and the result read raise
		/// nothing, and false after logging any exception.
		/// </summary>
		public bool Close()
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("closeDatabase");
				this.call(instanceMethodCall);
				Identifiable resultRemoteObject = instanceMethodCall.ResultRemoteObject;
				this.logEntry(base.GetType().FullName + ".closed Database(" + this.dataBaseName + ") failed.");
				return true;
			}
			catch (NullHandleException)
			{
				// This catch and the next build their messages with string.Concat over an object
				// array. A null name or null exception text contributes nothing to the message.
				this.logEntry(string.Concat(new object[]
				{
					base.GetType().FullName,
					".Close(",
					this.dataBaseName,
					"): failed."
				}));
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(string.Concat(new object[]
				{
					base.GetType().FullName,
					".Close(",
					this.dataBaseName,
					"): failed -> APIError: ",
					ex == null ? null : ex.ToString()
				}));
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".Close(" + this.dataBaseName + ") failed.");
			}
			return false;
		}
		/// <summary>
		/// Sends commitDatabase to persist changes. As with Close, true only means that no
		/// exception was raised.
		/// </summary>
		public bool Save()
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("commitDatabase");
				this.call(instanceMethodCall);
				Identifiable resultRemoteObject = instanceMethodCall.ResultRemoteObject;
				return true;
			}
			catch (NullHandleException)
			{
				this.logEntry(base.GetType().FullName + ".Save(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(base.GetType().FullName + ".Save(): failed -> API Error: " + (ex == null ? null : ex.ToString()));
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".Save(): failed.");
			}
			return false;
		}
		/// <summary>
		/// IsDataBase always answers true here. IsIncaDataBase and IsAscetDataBase answer false
		/// unless a subclass overrides them.
		/// </summary>
		public bool IsDataBase()
		{
			return true;
		}
		public virtual bool IsIncaDataBase()
		{
			return false;
		}
		public virtual bool IsAscetDataBase()
		{
			return false;
		}
		/// <summary>
		/// Any exception, including an API error, is logged and read as false. A caller cannot tell
		/// a failed query from a database that has no password installed.
		/// </summary>
		public virtual bool checkForInstalledPassword()
		{
			bool result;
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("hasPasswordInstalled");
				this.call(instanceMethodCall);
				result = instanceMethodCall.ResultBoolean;
			}
			catch (Exception ex)
			{
				this.logEntry(base.GetType().FullName + ".checkForInstalledPassword(): failed -> APIError" + (ex == null ? null : ex.ToString()));
				result = false;
			}
			return result;
		}
		/// <summary>
		/// The name comes from the remote location selector, not from the dataBaseName field, so
		/// the two can differ. Any failure gives null.
		/// </summary>
		public string GetName()
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("location");
				this.call(instanceMethodCall);
				return instanceMethodCall.ResultString;
			}
			catch (NullHandleException)
			{
				this.logEntry(base.GetType().FullName + ".GetName(): failed.");
			}
			catch (ErrorResultException ex)
			{
				this.logEntry(base.GetType().FullName + ".GetName(): failed -> APIError: " + (ex == null ? null : ex.ToString()));
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".GetName(): failed.");
			}
			return null;
		}
		/// <summary>
		/// The call result is only consumed as void. A failure is logged and nothing is reported
		/// back, so a caller cannot detect whether auto-commit was actually enabled.
		/// </summary>
		public virtual void EnableAutoCommit()
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("enableAutoCommit");
				this.call(instanceMethodCall);
				instanceMethodCall.getResultVoid();
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".EnableAutoCommit(" + this.dataBaseName + ") failed.");
			}
		}
		/// <summary>
		/// Mirrors EnableAutoCommit with the opposite selector and the same log-only failure
		/// handling.
		/// </summary>
		public virtual void DisableAutoCommit()
		{
			try
			{
				InstanceMethodCall instanceMethodCall = this.createInstanceMethodCall("disableAutoCommit");
				this.call(instanceMethodCall);
				instanceMethodCall.getResultVoid();
			}
			catch (Exception)
			{
				this.logEntry(base.GetType().FullName + ".DisableAutoCommit(" + this.dataBaseName + ") failed.");
			}
		}
		/// <summary>
		/// The dispatch members for array results wrap the typed array with Adapter.ToObject so COM
		/// receives a single object. Members for single items return the wrapper unchanged,
		/// including a null on failure.
		/// </summary>
		object DataBase_Dispatch.BrowseItem(string itemName)
		{
			return Adapter.ToObject<DataBaseItem>(this.BrowseItem(itemName));
		}
		object DataBase_Dispatch.BrowseItemInFolder(string itemName, string folderName)
		{
			return Adapter.ToObject<DataBaseItem>(this.BrowseItemInFolder(itemName, folderName));
		}
		object DataBase_Dispatch.AddFolder(string folderName)
		{
			return this.AddFolder(folderName);
		}
		object DataBase_Dispatch.GetAllFolders()
		{
			return Adapter.ToObject<Folder>(this.GetAllFolders());
		}
		object DataBase_Dispatch.GetFolder(string folderName)
		{
			return this.GetFolder(folderName);
		}
		object DataBase_Dispatch.GetItem(string itemName)
		{
			return this.GetItem(itemName);
		}
		object DataBase_Dispatch.GetItemForOID(string oid)
		{
			return this.GetItemForOID(oid);
		}
		object DataBase_Dispatch.GetItemInFolder(string itemName, string folderName)
		{
			return this.GetItemInFolder(itemName, folderName);
		}
		object DataBase_Dispatch.ImportItemsFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag)
		{
			return Adapter.ToObject<DataBaseItem>(this.ImportItemsFromFile(aFileName, overwriteFlag, discardImplFlag));
		}
		bool DataBase_Dispatch.ExportToFile(object items, string aFilePath, bool multipleFiles, bool withReferences)
		{
			// The incoming COM object is converted to a typed array before ExportToFile runs its
			// null and handle checks on it.
			DataBaseItem[] items2 = Adapter.ToArray1Object<DataBaseItem>(items);
			return this.ExportToFile(items2, aFilePath, multipleFiles, withReferences);
		}
		bool DataBase_Dispatch.Remove(object dispatch_aFolderItem, bool recursive)
		{
			// A direct cast is used here. A null argument passes through and Remove logs it, while
			// a non-Folder object throws InvalidCastException outside any try, so that exception
			// reaches the COM caller unlogged.
			Folder aFolderItem = (Folder)dispatch_aFolderItem;
			return this.Remove(aFolderItem, recursive);
		}
		/// <summary>
		/// The three error-query overrides only forward to the base implementation.
		/// </summary>
		public override bool IsToolErrorAvailable()
		{
			return base.IsToolErrorAvailable();
		}
		public override int GetToolErrorCode()
		{
			return base.GetToolErrorCode();
		}
		public override string GetToolErrorMessage()
		{
			return base.GetToolErrorMessage();
		}
	}
}
