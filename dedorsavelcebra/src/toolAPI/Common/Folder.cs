/*
 * Wraps a remote database folder and exposes its child items to .NET and COM callers. Each
 * operation builds an InstanceMethodCall from a selector string, appends its arguments in selector
 * order, sends it with call and reads ResultRemoteObject. List results come back as an
 * OrderedCollection whose handles are unpacked and turned into typed wrappers by
 * identifyComponent, then filtered by IsFolder or IsComponent. Failures are logged through
 * logEntry and reported as null or false instead of being thrown. The explicit Folder_Dispatch
 * members forward to the public methods, passing arrays through Adapter.ToObject and casting
 * incoming object arguments back to wrapper types.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

using de.dorsavel.cebra.socket;
using Identifiable = de.dorsavel.types.Identifiable;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
	/// class only through Folder_Dispatch under the fixed Guid and ProgId.
	/// </summary>
	[Guid("119529AD-AC6C-4F19-8095-35C6D138AEF5")]
	[ComVisible(true)]
	[ProgId("Inca.Folder"), ClassInterface(ClassInterfaceType.None)]
	public class Folder : DataBaseItem, Folder_Dispatch
	{
		/// <summary>
		/// Builds a folder from its database and the handle h of the remote folder object.
		/// </summary>
		public Folder(DataBase db, Identifiable h)
			: base(db, h)
		{
		}

		/// <summary>
		/// Builds a child folder under parent f; identifyComponent uses this form for each
		/// sub-folder it wraps.
		/// </summary>
		public Folder(Folder f, Identifiable h)
			: base(f, h)
		{
		}

		/// <summary>
		/// Both checks run before any remote call. checkComponentType returns false in this class,
		/// so on a plain Folder every call logs and returns null, and only subclasses that override
		/// it can add components. On success the raw remote handle is returned, not a wrapper.
		/// </summary>
		protected internal Identifiable addComponent(string itemName, string type)
		{
			if (itemName == null)
			{
				logEntry(GetType().FullName + ".addComponent(...): Item name is null.");
				return null;
			}
			if (!checkComponentType(type))
			{
				logEntry(GetType().FullName + ".addComponent(" + itemName + ", " + type + "): '" + type + "' is not a valid type specification.");
				return null;
			}
			try
			{
				// The two appended parameters fill the selector's keywords in order: the name
				// first, then the type.
				InstanceMethodCall methodCall = createInstanceMethodCall("addComponent:ofType:");
				methodCall.appendParameter(itemName);
				methodCall.appendParameter(type);
				call(methodCall);
				return methodCall.ResultRemoteObject;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".addComponent(" + itemName + ", " + type + "): Could not add component. Component handle is null.");
			}
			catch (ErrorResultException e)
			{
				logEntry(GetType().FullName + ".addComponent(" + itemName + ", " + type + "): Could not add component. API Error: " + e);
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".addComponent(" + itemName + ", " + type + "): Could not add component. " + e);
			}
			// Reached only after one of the handlers above has logged the failure.
			return null;
		}

		/// <summary>
		/// folderName is not null-checked here, unlike in addComponent. A failed call and a result
		/// that identifyComponent does not recognise both come back as null.
		/// </summary>
		public Folder AddSubFolder(string folderName)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("addFolder:");
				methodCall.appendParameter(folderName);
				call(methodCall);
				// A null from identifyComponent casts to null; an override that returns a
				// non-Folder wrapper makes the cast throw, which the general handler logs before
				// returning null.
				return (Folder)identifyComponent(methodCall.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".AddSubFolder(" + folderName + "): failed :)");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".AddSubFolder(" + folderName + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".AddSubFolder(" + folderName + "): failed.");
			}
			return null;
		}

		public Component[] BrowseComponent(string name)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("browseComponent:");
				methodCall.appendParameter(name);
				call(methodCall);

				// The returned handle is wrapped as a collection owned by this folder, and its
				// element handles are then extracted.
				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] vals = getRemoteObjectsFromCollection(coll);

				// Capacity 10 is only a starting size; the list grows as needed.
				ArrayList al = ArrayList.Synchronized(new ArrayList(10));	
				for (int i = 0; i < vals.Length; i++)
				{
					DataBaseItem dbi = identifyComponent(vals[i]);
					// Keeps only handles that identifyComponent recognises and that report
					// IsComponent. For example, 4 handles of which one is unrecognised and one is
					// a folder yield 2 entries, provided the folder does not report IsComponent.
					if ((dbi != null) && (dbi.IsComponent()))
						al.Add((Component)dbi);
				}
				// The array is sized after filtering, so an empty or fully filtered collection
				// gives a zero-length array; null is returned only after a caught failure.
				Component[] result = new Component[al.Count];
				al.CopyTo(result);
				return result;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".BrowseComponent(" + name + "): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".BrowseComponent(" + name + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".BrowseComponent(" + name + "): failed.");
			}
			return null;
		}

		/// <summary>
		/// Same flow as BrowseComponent, but it keeps every item identifyComponent recognises,
		/// whatever its kind.
		/// </summary>
		public DataBaseItem[] BrowseDataBaseItem(string name)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("browseItem:");
				methodCall.appendParameter(name);
				call(methodCall);

				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] vals = getRemoteObjectsFromCollection(coll);

				ArrayList al = ArrayList.Synchronized(new ArrayList(10));	
				for (int i = 0; i < vals.Length; i++)
				{
					DataBaseItem dbi = identifyComponent(vals[i]);
					if (dbi != null)
						al.Add(dbi);
				}
				DataBaseItem[] result = new DataBaseItem[al.Count];
				al.CopyTo(result);
				return result;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".BrowseDataBaseItem(" + name + "): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".BrowseDataBaseItem(" + name + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".BrowseDataBaseItem(" + name + "): failed.");
			}
			return null;
		}

		/// <summary>
		/// Same flow as BrowseComponent, but it keeps only wrappers whose IsFolder is true.
		/// </summary>
		public Folder[] BrowseSubFolder(string name)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("browseSubFolder:");
				methodCall.appendParameter(name);
				call(methodCall);

				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] vals = getRemoteObjectsFromCollection(coll);

				ArrayList al = ArrayList.Synchronized(new ArrayList(10));	
				for (int i = 0; i < vals.Length; i++)
				{
					DataBaseItem dbi = identifyComponent(vals[i]);
					if ((dbi != null) && (dbi.IsFolder()))
						al.Add((Folder)dbi);
				}
				Folder[] result = new Folder[al.Count];
				al.CopyTo(result);
				return result;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".BrowseSubFolder(" + name + "): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".BrowseSubFolder(" + name + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".BrowseSubFolder(" + name + "): failed.");
			}
			return null;
		}

		/// <summary>
		/// Decides which type strings addComponent accepts. Here every type is rejected; subclasses
		/// override it to allow their own types.
		/// </summary>
		protected internal virtual bool checkComponentType(string aItem)
		{
			return false;
		}

		/// <summary>
		/// The selector takes no argument, so nothing is appended before the call. Results are
		/// filtered as in BrowseComponent.
		/// </summary>
		public Component[] GetAllComponents()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getAllComponents");
				call(methodCall);

				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] vals = getRemoteObjectsFromCollection(coll);

				ArrayList al = ArrayList.Synchronized(new ArrayList(10));	
				for (int i = 0; i < vals.Length; i++)
				{
					DataBaseItem dbi = identifyComponent(vals[i]);
					if ((dbi != null) && (dbi.IsComponent()))
						al.Add((Component)dbi);
				}
				Component[] result = new Component[al.Count];
				al.CopyTo(result);
				return result;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetAllComponents(): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".GetAllComponents(): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".GetAllComponents(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Unfiltered like BrowseDataBaseItem, but it covers all items rather than those matching a
		/// name.
		/// </summary>
		public DataBaseItem[] GetAllDataBaseItems()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getAllItems");
				call(methodCall);

				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] vals = getRemoteObjectsFromCollection(coll);

				ArrayList al = ArrayList.Synchronized(new ArrayList(10));	
				for (int i = 0; i < vals.Length; i++)
				{
					DataBaseItem dbi = identifyComponent(vals[i]);
					if (dbi!=null)
						al.Add(dbi);
				}
				DataBaseItem[] result = new DataBaseItem[al.Count];
				al.CopyTo(result);
				return result;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetAllDataBaseItems(): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".GetAllDataBaseItems(): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".GetAllDataBaseItems(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Filtered on IsFolder like BrowseSubFolder, with no name argument.
		/// </summary>
		public Folder[] GetAllSubFolders()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getAllSubFolders");
				call(methodCall);

				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] vals = getRemoteObjectsFromCollection(coll);

				ArrayList al = ArrayList.Synchronized(new ArrayList(10));	
				for (int i = 0; i < vals.Length; i++)
				{
					DataBaseItem dbi = identifyComponent(vals[i]);
					if ((dbi != null) && (dbi.IsFolder()))
						al.Add((Folder)dbi);
				}
				Folder[] result = new Folder[al.Count];
				al.CopyTo(result);
				return result;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetAllSubFolders(): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".GetAllSubFolders(): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".GetAllSubFolders(): failed.");
			}
			return null;
		}

		public Component GetComponent(string componentName)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getComponent:");
				methodCall.appendParameter(componentName);
				call(methodCall);
				// If identifyComponent returns a wrapper that is not a Component, the cast throws
				// and the general handler logs the failure and returns null.
				return (Component)identifyComponent(methodCall.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetComponent(" + componentName + "): failed :)");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".GetComponent(" + componentName + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".GetComponent(" + componentName + "): failed.");
			}
			return null;
		}

		public DataBaseItem GetDataBaseItem(string itemName)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getItem:");
				methodCall.appendParameter(itemName);
				call(methodCall);
				// No cast, so any recognised wrapper is returned, and an unrecognised handle gives
				// null.
				return identifyComponent(methodCall.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetDataBaseItem(" + itemName + "): failed :)");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".GetDataBaseItem(" + itemName + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".GetDataBaseItem(" + itemName + "): failed.");
			}
			return null;
		}

		public Folder GetSubFolder(string folderName)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getSubFolder:");
				methodCall.appendParameter(folderName);
				call(methodCall);
				// Same cast rule as in AddSubFolder.
				return (Folder)identifyComponent(methodCall.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetSubFolder(" + folderName + "): failed :)");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".GetSubFolder(" + folderName + "): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".GetSubFolder(" + folderName + "): failed.");
			}
			return null;
		}

		/// <summary>
		/// Maps a remote handle to a wrapper. A null handle gives null. A handle whose remote type
		/// tests as "Folder" becomes a child Folder with this as parent; any other type gives null,
		/// so component types must come from overrides. Exceptions from isXXX are logged and yield
		/// null.
		/// </summary>
		public virtual DataBaseItem identifyComponent(Identifiable obj)
		{
			if (obj == null)
				return null;
			try
			{
				if (isXXX(obj, "Folder"))
					return new Folder(this, obj);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".identifyComponent(): failed.");
			}
			return null;
		}

		/// <summary>
		/// The browse and get-all methods rely on this override to keep folders in their IsFolder
		/// filters.
		/// </summary>
		public override bool IsFolder()
		{
			return true;
		}

		public bool RemoveComponent(Component comp)
		{
			// The call is never sent for a null wrapper or one with a null handle.
			if ((comp == null) || (comp.nullHandle()))
			{
				logEntry(GetType().FullName + ".RemoveComponent(): Unknown item.");
				return false;
			}
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("deleteSubItemObject:");
				// The component travels as a remote handle parameter of the delete selector.
				methodCall.appendParameter((Identifiable)comp);
				call(methodCall);
				Identifiable obj = methodCall.ResultRemoteObject;
				// Success means only that call completed without an exception; the returned object
				// is not inspected.
				return true;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".RemoveComponent(): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".RemoveComponent(): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".RemoveComponent(): failed.");
			}
			return false;
		}

		public bool RemoveFolder(Folder folder, bool recursive)
		{
			// Same guard as in RemoveComponent, applied to the folder argument.
			if ((folder == null) || (folder.nullHandle()))
			{
				logEntry(GetType().FullName + ".RemoveFolder(): Unknown folder.");
				return false;
			}
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("deleteSubItemObject:recursive:");
				methodCall.appendParameter((Identifiable)folder);
				// The flag fills the recursive: keyword, after the folder handle.
				methodCall.appendParameter(recursive);
				call(methodCall);
				Identifiable obj = methodCall.ResultRemoteObject;
				return true;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".RemoveFolder(): failed. :(");
			}
			catch (ErrorResultException ere)
			{
				logEntry(GetType().FullName + ".RemoveFolder(): failed -> API Error: " + ere);
			}
			catch(Exception)
			{
				logEntry(GetType().FullName + ".RemoveFolder(): failed.");
			}
			return false;
		}

		// ==============================================
		// COM operations

		#region Folder_Dispatch Members

		object Folder_Dispatch.AddSubFolder(string folderName)
		{
			// The Folder wrapper, or null on failure, goes back to COM as a plain object.
			return AddSubFolder(folderName);
		}

		object Folder_Dispatch.BrowseComponent(string name)
		{
			// Arrays are converted through Adapter.ToObject before reaching COM, and a failure's
			// null is passed on to it unchanged.
			return Adapter.ToObject(BrowseComponent(name));
		}

		object Folder_Dispatch.BrowseDataBaseItem(string name)
		{
			return Adapter.ToObject(BrowseDataBaseItem(name));
		}

		object Folder_Dispatch.BrowseSubFolder(string name)
		{
			return Adapter.ToObject(BrowseSubFolder(name));
		}

		object Folder_Dispatch.GetAllComponents()
		{
			return Adapter.ToObject(GetAllComponents());
		}

		object Folder_Dispatch.GetAllDataBaseItems()
		{
			return Adapter.ToObject(GetAllDataBaseItems());
		}

		object Folder_Dispatch.GetAllSubFolders()
		{
			return Adapter.ToObject(GetAllSubFolders());
		}

		object Folder_Dispatch.GetComponent(string componentName)
		{
			return GetComponent(componentName);
		}

		object Folder_Dispatch.GetDataBaseItem(string itemName)
		{
			return GetDataBaseItem(itemName);
		}

		object Folder_Dispatch.GetSubFolder(string folderName)
		{
			return GetSubFolder(folderName);
		}

		bool Folder_Dispatch.RemoveComponent(object dispatch_comp)
		{
			// A COM argument that is not a Component throws InvalidCastException here, outside
			// RemoveComponent's try, so it reaches the caller instead of returning false. A null
			// argument casts to null, and RemoveComponent then returns false.
			var comp = (Component)dispatch_comp;
			return RemoveComponent(comp);
		}

		bool Folder_Dispatch.RemoveFolder(object dispatch_folder, bool recursive)
		{
			// Same cast rule as above, applied to a Folder argument.
			var folder = (Folder)dispatch_folder;
			return RemoveFolder(folder, recursive);
		}

		#endregion

		#region Abstract Declarations Member Implementation

		/// <summary>
		/// These members forward to operations inherited from DataBaseItem.
		/// </summary>
		object Folder_Dispatch.Copy(string name)
		{
			return Copy(name);
		}

		object Folder_Dispatch.CopyToFolder(string name, object dispatch_folder)
		{
			// A non-Folder target throws here before CopyToFolder runs.
			var folder = (Folder)dispatch_folder;
			return CopyToFolder(name, folder);
		}

		object Folder_Dispatch.GetAllReferecedDataBaseItems()
		{
			return Adapter.ToObject(GetAllReferecedDataBaseItems());
		}

		object Folder_Dispatch.GetParentFolder()
		{
			return GetParentFolder();
		}

		/// <summary>
		/// This explicit implementation does not hide object.GetType, which the log messages above
		/// still use for the class name.
		/// </summary>
		string Folder_Dispatch.GetType()
		{
			return GetComponentType();
		}

		bool Folder_Dispatch.Move(object dispatch_folder)
		{
			var folder = (Folder)dispatch_folder;
			// Same cast rule: a non-Folder argument throws before Move is reached.
			return Move(folder);
		}

		object Folder_Dispatch.GetDataBase()
		{
			return GetDataBase();
		}

		#endregion
	}
}
