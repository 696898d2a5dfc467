/*
 * Wraps one remote Inca database. AddIncaFolder, GetActiveHardwareConfiguration, GetAllIncaFolders
 * and GetIncaFolder each build an instance method call by selector name, send it with call, and
 * wrap the returned remote object. identifyComponent maps a remote object to a typed wrapper by
 * testing it with isXXX against a chain of kind names. In those four methods and
 * identifyComponent, failures are caught, logged with logEntry and returned as null. The explicit
 * IncaDataBase_Dispatch members give COM clients the same operations, returning object and passing
 * arrays through Adapter.ToObject.
 */
using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// ClassInterfaceType.None gives COM clients no automatic class interface, so they reach this
	/// class only through IncaDataBase_Dispatch, implemented explicitly at the end of the class.
	/// </summary>
	[Guid("9B540199-1AAD-4E6E-B4FA-602B751F4CCF"), ClassInterface(ClassInterfaceType.None), ProgId("Inca.IncaDataBase"), ComVisible(true)]
	public class IncaDataBase:de.dorsavel.cebra.toolAPI.Common.DataBase, IncaDataBase_Dispatch
	{
		/// <summary>
		/// Creates a wrapper with no database name; Inca.GetCurrentDataBase uses it and then
		/// attaches the remote handle with setIdentifier.
		/// </summary>
		public IncaDataBase(de.dorsavel.cebra.toolAPI.Common.DorsavelTool t)
			: base(t)
		{
		}
		
		public IncaDataBase(de.dorsavel.cebra.toolAPI.Common.DorsavelTool t, System.String dataBaseName)
			: base(t, dataBaseName)
		{
		}
		
		public IncaFolder AddIncaFolder(System.String folderName)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("addTopFolder:");
				method.appendParameter(folderName);
				call(method);
				// If the remote result is null, identifyComponent returns null and the cast passes
				// null through without a log entry. If the item is identified as another kind, the
				// cast throws and the generic catch below logs and returns null.
				return (IncaFolder) identifyComponent(method.ResultRemoteObject);
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".AddIncaFolder(" + folderName + "): failed :)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".AddIncaFolder(" + folderName + "): failed -> API Error: " + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".AddIncaFolder(" + folderName + "): failed.");
			}
			return null;
		}
		
		public virtual HardwareConfiguration GetActiveHardwareConfiguration()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getActiveHardwareConfiguration");
				call(method);
				// The result is wrapped directly as a HardwareConfiguration, without the kind
				// check done by identifyComponent.
				return new HardwareConfiguration(this, method.ResultRemoteObject);
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetActiveHardwareConfiguration(): failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetActiveHardwareConfiguration(): failed -> APIError" + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetActiveHardwareConfiguration(): failed.");
			}
			return null;
		}
		
		public IncaFolder[] GetAllIncaFolders()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getAllTopFolders");
				call(method);
				OrderedCollection orderedCollection = new OrderedCollection(this, method.ResultRemoteObject);
				de.dorsavel.types.Identifiable[] rObjects = getRemoteObjectsFromCollection(orderedCollection);
				// The capacity of 10 is only the initial size; the list grows as needed.
				System.Collections.ArrayList aList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
				
				for (int i = 0; i < rObjects.Length; i++)
				{
					de.dorsavel.cebra.toolAPI.Common.DataBaseItem aDataBaseItem = identifyComponent(rObjects[i]);
					// Items that identifyComponent cannot map (null) or that are not Inca folders
					// are dropped. For example, with three remote objects where one maps to null,
					// the result has at most two entries.
					if (aDataBaseItem != null && aDataBaseItem.IsIncaFolder())
					{
						aList.Add((IncaFolder) aDataBaseItem);
					}
				}
				
				// Any exception in the loop abandons the collected items; the method then returns
				// null, not a partial array.
				IncaFolder[] folders = new IncaFolder[aList.Count];
				aList.CopyTo(folders);
				return folders;
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetAllIncaFolders(): failed. :(");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetAllIncaFolders(): failed -> API Error: " + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetAllIncaFolders(): failed.");
			}
			return null;
		}
		
		public IncaFolder GetIncaFolder(System.String folderName)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall method = createInstanceMethodCall("getTopFolder:");
				method.appendParameter(folderName);
				call(method);
				// Follows the same null and cast behaviour as AddIncaFolder, but looks up an
				// existing top folder instead of creating one.
				return (IncaFolder) identifyComponent(method.ResultRemoteObject);
			}
			catch (de.dorsavel.cebra.toolAPI.NullHandleException nhe)
			{
				logEntry(GetType().FullName + ".GetIncaFolder(" + folderName + "): failed :)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetIncaFolder(" + folderName + "): failed -> API Error: " + e);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".GetIncaFolder(" + folderName + "): failed.");
			}
			return null;
		
			
		}
		
		public override de.dorsavel.cebra.toolAPI.Common.DataBaseItem identifyComponent(de.dorsavel.types.Identifiable obj)
		{
			// A null handle maps to null, so callers that cast the result also return null.
			if (obj == null)
				return null;
			
			try
			{
				// The first matching kind wins. An object for which isXXX is true for both
				// "Folder" and "AutosarFolder" therefore becomes an IncaFolder, because "Folder"
				// is tested first.
				if (isXXX(obj, "HardwareConfiguration"))
				{
					return new HardwareConfiguration(this, obj);
				}
				else if (isXXX(obj, "ExperimentEnvironment"))
				{
					return new ExperimentEnvironment(this, obj);
				}
				else if (isXXX(obj, "Asap2Project"))
				{
					return new Asap2Project(this, obj);
				}
				else if (isXXX(obj, "Folder"))
				{
					return new IncaFolder(this, obj);
				}
				else if (isXXX(obj, "ODXProject"))
				{
					return new ODXProject(this, obj);
				}
				else if (isXXX(obj, "AutosarFolder"))
				{
					return new AutosarFolder(this, obj);
				}
				else if (isXXX(obj, "AutosarFileDescription"))
				{
					return new AutosarFileDescription(this, obj);
				}
				else
				{
					// Kinds not listed here fall back to the mapping in the common DataBase base
					// class.
					return base.identifyComponent(obj);
				}
			}
			catch (System.Exception ex)
			{
				// Any exception during the kind tests or wrapper construction is logged and turned
				// into null.
				logEntry(GetType().FullName + ".identifyComponent(): failed -> APIError: " + ex);
			}
			return null;
		}
		
		/// <summary>
		/// Returns <code>true</code> since this class already refers to the Inca data base
		/// </summary>
		public override System.Boolean IsIncaDataBase()
		{
			return true;
		}

		object IncaDataBase_Dispatch.AddIncaFolder(string folderName)
		{
			return AddIncaFolder(folderName);
		}

		object IncaDataBase_Dispatch.GetActiveHardwareConfiguration()
		{
			return GetActiveHardwareConfiguration();
		}

		object IncaDataBase_Dispatch.GetAllIncaFolders()
		{
			return cebra.toolAPI.Adapter.ToObject(GetAllIncaFolders());
		}

		object IncaDataBase_Dispatch.GetIncaFolder(string folderName)
		{
			return GetIncaFolder(folderName);
		}

		object IncaDataBase_Dispatch.AddFolder(string folderName)
		{
			return AddFolder(folderName);
		}

		object IncaDataBase_Dispatch.BrowseItem(string itemName)
		{
			return cebra.toolAPI.Adapter.ToObject(BrowseItem(itemName));
		}

		object IncaDataBase_Dispatch.BrowseItemInFolder(string itemName, string folderName)
		{
			return cebra.toolAPI.Adapter.ToObject(BrowseItemInFolder(itemName, folderName));
		}

		bool IncaDataBase_Dispatch.ExportToFile(object items, string aFilePath, bool multipleFiles, bool withReferences)
		{
			// The COM variant holding the items is converted to a typed DataBaseItem array before
			// the call is delegated to ExportToFile.
			de.dorsavel.cebra.toolAPI.Common.DataBaseItem[] aArray = cebra.toolAPI.Adapter.ToArray1Object<de.dorsavel.cebra.toolAPI.Common.DataBaseItem>(items);
			return ExportToFile(aArray, aFilePath, multipleFiles, withReferences);
		}

		object IncaDataBase_Dispatch.GetAllFolders()
		{
			return cebra.toolAPI.Adapter.ToObject(GetAllFolders());
		}

		object IncaDataBase_Dispatch.GetFolder(string folderName)
		{
			return GetFolder(folderName);
		}

		object IncaDataBase_Dispatch.GetItem(string itemName)
		{
			return GetItem(itemName);
		}

		object IncaDataBase_Dispatch.GetItemForOID(string oid)
		{
			return GetItemForOID(oid);
		}

		object IncaDataBase_Dispatch.GetItemInFolder(string itemName, string folderName)
		{
			return GetItemInFolder(itemName, folderName);
		}

		object IncaDataBase_Dispatch.ImportItemsFromFile(string aFileName, bool overwriteFlag, bool discardImplFlag)
		{
			return cebra.toolAPI.Adapter.ToObject(ImportItemsFromFile(aFileName, overwriteFlag, discardImplFlag));
		}

		bool IncaDataBase_Dispatch.Remove(object dispatch_aFolderItem, bool recursive)
		{
			// There is no catch here, so a COM argument that is not a Folder throws
			// InvalidCastException back to the COM caller.
			de.dorsavel.cebra.toolAPI.Common.Folder aFolderItem = (de.dorsavel.cebra.toolAPI.Common.Folder) dispatch_aFolderItem;
			return Remove(aFolderItem, recursive);
		}
	}
}
