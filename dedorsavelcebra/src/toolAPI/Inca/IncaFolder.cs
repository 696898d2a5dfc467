/*
 * Wraps a remote folder of a tool database for .NET and COM callers. It sends each request as an
 * InstanceMethodCall through the inherited call method. The add, get and read operations build a
 * call from a selector string and its parameters, send it, and wrap the returned remote handle in
 * a typed proxy whose parent is this folder. identifyComponent is the central dispatch that picks
 * the proxy class for a handle. Every method that builds an InstanceMethodCall catches failures,
 * writes them with logEntry and returns null. The explicit IncaFolder_Dispatch members at the end
 * forward COM requests to the typed methods and to the inherited Folder methods, converting
 * arguments and results with Adapter.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
    /// this object only through IncaFolder_Dispatch. The ProgId and Guid form its registered COM
    /// identity, and changing either breaks clients that were registered against the old values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),ComVisible(true),ProgId ("Inca.IncaFolder"), Guid("7702E82A-2CF1-416E-95BB-CD341E3165E5")]
    public class IncaFolder : Folder,IncaFolder_Dispatch
        {

            /// <summary>
            /// Builds a folder proxy for the handle h, attached to the database db rather than to a
            /// parent folder.
            /// </summary>
            public IncaFolder(DataBase db, Identifiable h)
                : base(db, h)
            {

            }

            /// <summary>
            /// Builds a folder proxy for the handle h under the parent folder f; identifyComponent
            /// uses this form, passing this folder as the parent of every IncaFolder it creates.
            /// </summary>
            public IncaFolder(Folder f, Identifiable h)
                : base(f, h)
            {

            }

            /// <summary>
            /// Creates a remote component of type "ExperimentEnvironment" through the inherited
            /// addComponent and wraps the returned handle. A null handle yields null. There is no
            /// catch here, so any exception from addComponent reaches the caller.
            /// </summary>
            public ExperimentEnvironment AddExperimentEnvironment(string itemName)
            {

                // "ExperimentEnvironment" is also tested in checkComponentType and
                // identifyComponent, so a change to this type name has to be made in all three
                // places.
                Identifiable rmtObj = addComponent(itemName, "ExperimentEnvironment");

                if (rmtObj == null)
                {
                    return null;
                }

                return new ExperimentEnvironment(this, rmtObj);

            }

            /// <summary>
            /// Same flow as AddExperimentEnvironment but with the type "HardwareConfiguration"; a
            /// null handle from addComponent gives null instead of a proxy.
            /// </summary>
            public HardwareConfiguration AddHardwareConfiguration(string itemName)
            {

                Identifiable rmtObj = addComponent(itemName, "HardwareConfiguration");

                if (rmtObj == null)
                {
                    return null;
                }

                return new HardwareConfiguration(this, rmtObj);

            }

            /// <summary>
            /// Asks the remote folder to create a sub folder named folderName and returns it as an
            /// IncaFolder. It returns null after logging if the call fails or the result cannot be
            /// typed.
            /// </summary>
            public IncaFolder AddIncaSubFolder(string folderName)
            {

                try
                {

                    // Each selector in this class carries one colon per parameter appended after
                    // it, so "addFolder:" takes exactly the one folderName parameter.
                    InstanceMethodCall mc = createInstanceMethodCall("addFolder:");

                    mc.appendParameter(folderName);

                    call(mc);


                    // identifyComponent maps a "Folder" handle to an IncaFolder. If it returns
                    // another type, the cast throws InvalidCastException, and the general catch
                    // below logs it and returns null. A null handle gives null with no exception.
                    return (IncaFolder)identifyComponent(mc.ResultRemoteObject);

                }
                catch (NullHandleException)
                {
                    // The two specific catches must stay ahead of catch (Exception): C# rejects a
                    // catch for a derived exception placed after one for its base type.
                    logEntry(GetType().FullName + ".AddIncaSubFolder(" + folderName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".AddIncaSubFolder(" + folderName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".AddIncaSubFolder(" + folderName + "): failed.");

                }

                // Reached only after one of the catches, since the try block always returns.
                return null;

            }

            /// <summary>
            /// Narrows the inherited BrowseSubFolder result to IncaFolder. A null result is passed
            /// on as null, and an empty array gives an empty array.
            /// </summary>
            public IncaFolder[] BrowseIncaSubFolder(string name)
            {


                Folder[] tmp = BrowseSubFolder(name);

                if (tmp == null)
                {
                    return null;
                }

                // The result has the same length as tmp, and there is no filtering here.
                IncaFolder[] result = new IncaFolder[tmp.Length];

                for (int i = 0; i < tmp.Length; i++)
                {
                    // This cast sits outside any try, so every entry from BrowseSubFolder must be
                    // an IncaFolder, or InvalidCastException reaches the caller. A null entry
                    // casts to null and stays null.
                    result[i] = (IncaFolder)tmp[i];
                }

                return result;

            }

            /// <summary>
            /// Accepts the two component types this folder adds itself, comparing
            /// case-insensitively, and leaves every other name to the base class. aItem must not be
            /// null, because ToUpper is called on it directly.
            /// </summary>
            internal protected override bool checkComponentType(string aItem)
            {

                // Both sides are upper-cased before Equals, so "hardwareconfiguration" and
                // "HARDWARECONFIGURATION" both match and return true.
                if (aItem.ToUpper().Equals("HardwareConfiguration".ToUpper()))
                {
                    return true;
                }

                if (aItem.ToUpper().Equals("ExperimentEnvironment".ToUpper()))
                {
                    return true;
                }

                return base.checkComponentType(aItem);

            }

            /// <summary>
            /// Fetches every sub folder from the remote side and returns only those that
            /// identifyComponent turns into an IncaFolder. Any failure is logged and yields null
            /// rather than an empty array.
            /// </summary>
            public IncaFolder[] GetAllIncaSubFolders()
            {

                try
                {

                    // "getAllSubFolders" has no colon and takes no parameter, so nothing is
                    // appended before the call.
                    InstanceMethodCall mc = createInstanceMethodCall("getAllSubFolders");

                    call(mc);

                    // The remote result is a collection handle, so it is wrapped as an
                    // OrderedCollection, and getRemoteObjectsFromCollection then yields its
                    // element handles.
                    OrderedCollection oc = new OrderedCollection(this, mc.ResultRemoteObject);


                    Identifiable[] identified = getRemoteObjectsFromCollection(oc);

                    ArrayList dbItemList = ArrayList.Synchronized(new ArrayList(10));


                    for (int i = 0; i < identified.Length; i++)
                    {

                        DataBaseItem dbItem = identifyComponent(identified[i]);

                        // Handles that identify to null, or to an item whose IsIncaFolder is
                        // false, are dropped. For example, three handles that give an IncaFolder,
                        // a null and a HardwareConfiguration produce a one-element result.
                        if ((dbItem != null) && (dbItem.IsIncaFolder()))
                        {
                            dbItemList.Add(dbItem);
                        }
                    }

                    // The array is sized from the filtered list, not from identified, so dropped
                    // handles leave no null gaps. No matches give a zero-length array.
                    IncaFolder[] result = new IncaFolder[dbItemList.Count];

                    dbItemList.CopyTo(result);

                    return result;

                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".GetAllIncaSubFolders(): failed. :(");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".GetAllIncaSubFolders(): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".GetAllIncaSubFolders(): failed.");

                }

                return null;

            }

            /// <summary>
            /// Looks up an existing sub folder by name through "getSubFolder:". It follows the same
            /// flow and failure handling as AddIncaSubFolder, returning null after logging if the
            /// call fails or the result is not an IncaFolder.
            /// </summary>
            public IncaFolder GetIncaSubFolder(string folderName)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("getSubFolder:");

                    mc.appendParameter(folderName);

                    call(mc);


                    return (IncaFolder)identifyComponent(mc.ResultRemoteObject);

                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".GetIncaSubFolder(" + folderName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".GetIncaSubFolder(" + folderName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".GetIncaSubFolder(" + folderName + "): failed.");

                }

                return null;

            }

            /// <summary>
            /// Maps a remote handle to the proxy class for its type, using this folder as parent.
            /// The tests run in a fixed order, and the first one for which isXXX returns true
            /// decides the class. Anything unmatched goes to the base class.
            /// </summary>
            public override DataBaseItem identifyComponent(Identifiable obj)
            {

                // A null handle returns null before any remote check, which is why callers such as
                // AddIncaSubFolder get null rather than an exception for a missing result.
                if (obj == null)
                {
                    return null;
                }

                try
                {

                    // Moving these tests changes which class wins if isXXX returns true for more
                    // than one name, so keep the order when adding a type.
                    if (isXXX(obj, "HardwareConfiguration"))
                    {
                        return new HardwareConfiguration(this, obj);
                    }

                    if (isXXX(obj, "ExperimentEnvironment"))
                    {
                        return new ExperimentEnvironment(this, obj);
                    }

                    if (isXXX(obj, "Asap2Project"))
                    {
                        return new Asap2Project(this, obj);
                    }

                    // This branch turns plain "Folder" handles into IncaFolder instances, which
                    // GetAllIncaSubFolders and the sub folder casts depend on.
                    if (isXXX(obj, "Folder"))
                    {
                        return new IncaFolder(this, obj);
                    }

                    if (isXXX(obj, "ODXProject"))
                    {
                        return new ODXProject(this, obj);
                    }

                    if (isXXX(obj, "AutosarFolder"))
                    {
                        return new AutosarFolder(this, obj);
                    }

                    if (isXXX(obj, "AutosarFileDescription"))
                    {
                        return new AutosarFileDescription(this, obj);
                    }

                    if (isXXX(obj, "Formula"))
                    {
                        return new Formula(this, obj);
                    }

                    // Names not listed above are identified by the base class, so anything it
                    // returns comes out here unchanged.
                    return base.identifyComponent(obj);

                }
                catch (Exception e)
                {
                    // An exception from isXXX or from a proxy constructor is logged and turns into
                    // null, so callers cannot tell it apart from an unknown or null handle.
                    logEntry(GetType().FullName + ".identifyComponent(): failed -> APIError: " + e);

                }



                return null;



            }

            /// <summary>
            /// Always true for this class; GetAllIncaSubFolders uses it to keep only IncaFolder
            /// items.
            /// </summary>
            public override bool IsIncaFolder()
            {
                return true;
            }

            /// <summary>
            /// Has the remote folder read an ASAP2 file and returns the resulting project. The
            /// handle is kept only when isXXX confirms "Asap2Project". Otherwise the remote object
            /// is removed and null is returned, as it is after any logged failure.
            /// </summary>
            public Asap2Project ReadASAP2File(string fileName)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readAsap2File:");

                    mc.appendParameter(fileName);

                    call(mc);


                    // The result handle is taken before any type check so that it can be discarded
                    // on the remote side if it turns out to be of the wrong type.
                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no asp file

                    if (isXXX(obj, "Asap2Project"))
                    {

                        return new Asap2Project(this, obj);

                    }
                    else
                    {
                        // Removing the unexpected object means a wrong-type read creates no extra
                        // remote object. Control then falls out of the try to the final return
                        // null.
                        removeObject(obj);
                    }

                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadASAP2File(" + fileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadASAP2File(" + fileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadASAP2File(" + fileName + "): failed.");
                }


                return null;

            }

            /// <summary>
            /// Same flow as ReadASAP2File, but reads an ASAP2 file together with a hex file in one
            /// remote call.
            /// </summary>
            public Asap2Project ReadASAP2FileAndHexFile(string asap2FileName, string hexFileName)
            {


                try
                {

                    // The two colon-terminated parts of this selector match the two parameters
                    // appended below, and the order of the appends must follow them.
                    InstanceMethodCall mc = createInstanceMethodCall("readAsap2File:hexFile:");

                    mc.appendParameter(asap2FileName);
                    mc.appendParameter(hexFileName);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no asp file

                    if (isXXX(obj, "Asap2Project"))
                    {

                        return new Asap2Project(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadASAP2FileAndHexFile(" + asap2FileName + "," + hexFileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadASAP2FileAndHexFile(" + asap2FileName + "," + hexFileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadASAP2FileAndHexFile(" + asap2FileName + "," + hexFileName + "): failed.");
                }

                return null;

            }

            /// <summary>
            /// Reads a CAN database file through "readCanDBFile:". The result is accepted only as
            /// an "Asap2Project"; any other object is removed and null is returned.
            /// </summary>
            public Asap2Project ReadCanDBFile(string fileName)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readCanDBFile:");

                    mc.appendParameter(fileName);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no Asap2Project

                    if (isXXX(obj, "Asap2Project"))
                    {

                        return new Asap2Project(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadCanDBFile(" + fileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadCanDBFile(" + fileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadCanDBFile(" + fileName + "): failed.");
                }

                return null;

            }



            /// <summary>
            /// Reads one AUTOSAR file. Here the expected type is "AutosarFolder", and a result of
            /// any other type is removed, giving null.
            /// </summary>
            public AutosarFolder ReadAutosarFile(string fileName)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readAutosarFile:");

                    mc.appendParameter(fileName);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no AutosarFolder

                    if (isXXX(obj, "AutosarFolder"))
                    {

                        return new AutosarFolder(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadAutosarFile(" + fileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadAutosarFile(" + fileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadAutosarFile(" + fileName + "): failed.");
                }

                return null;

            }

            /// <summary>
            /// Like ReadAutosarFile, but sends the whole fileNames array as the single parameter of
            /// "readAutosarFiles:" and expects one AutosarFolder back.
            /// </summary>
            public AutosarFolder ReadAutosarFiles(string[] fileNames)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readAutosarFiles:");

                    mc.appendParameter(fileNames);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no AutosarFolder

                    if (isXXX(obj, "AutosarFolder"))
                    {

                        return new AutosarFolder(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadAutosarFiles(" + fileNames + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadAutosarFiles(" + fileNames + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadAutosarFiles(" + fileNames + "): failed.");
                }

                return null;

            }

            /// <summary>
            /// Reads a FIBEX file and keeps the result only as an "Asap2Project"; otherwise the
            /// object is removed and null is returned.
            /// </summary>
            public Asap2Project ReadFibexFile(string fileName)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readFibexFile:");

                    mc.appendParameter(fileName);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no Asap2Project

                    if (isXXX(obj, "Asap2Project"))
                    {

                        return new Asap2Project(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadFibexFile(" + fileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadFibexFile(" + fileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadFibexFile(" + fileName + "): failed.");
                }

                return null;

            }

            /// <summary>
            /// Reads a J1939 file using the same accept-or-remove check against "Asap2Project" as
            /// the other single-file readers.
            /// </summary>
            public Asap2Project ReadJ1939File(string fileName)
            {

                try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readJ1939File:");

                    mc.appendParameter(fileName);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no Asap2Project

                    if (isXXX(obj, "Asap2Project"))
                    {

                        return new Asap2Project(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadJ1939File(" + fileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadJ1939File(" + fileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadJ1939File(" + fileName + "): failed.");
                }

                return null;

            }

            /// <summary>
            /// Reads an LDF file. The result is kept only when it is an "Asap2Project"; otherwise
            /// it is removed and null is returned.
            /// </summary>
            public Asap2Project ReadLdfFile(string fileName)
            {

                try
                {

                    // The selector text, not the method name, is what gets sent, so the call
                    // depends on this exact spelling.
                    InstanceMethodCall mc = createInstanceMethodCall("readLDFFile:");

                    mc.appendParameter(fileName);

                    call(mc);

                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no Asap2Project

                    if (isXXX(obj, "Asap2Project"))
                    {

                        return new Asap2Project(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }


                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadLdfFile(" + fileName + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadLdfFile(" + fileName + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadLdfFile(" + fileName + "): failed.");
                }

                return null;

            }

			/// <summary>
			/// Reads an ODX project from the fileNames array in one "readOdxProject:" call. The
			/// result is accepted only as "ODXProject"; any other object is removed, and null is
			/// returned.
			/// </summary>
			public ODXProject ReadODXProject(string[] fileNames)
			{
				try
                {

                    InstanceMethodCall mc = createInstanceMethodCall("readOdxProject:");

                    mc.appendParameter(fileNames);

                    call(mc);


                    Identifiable obj = mc.ResultRemoteObject;

                    // return null if obj is no ODXProject

                    if (isXXX(obj, "ODXProject"))
                    {

                        return new ODXProject(this, obj);

                    }
                    else
                    {
                        removeObject(obj);
                    }

                }
                catch (NullHandleException)
                {
                    logEntry(GetType().FullName + ".ReadODXProject(" + fileNames[0] + "): failed :)");
                }
                catch (ErrorResultException e)
                {
                    logEntry(GetType().FullName + ".ReadODXProject(" + fileNames[0] + "): failed -> API Error: " + e);
                }
                catch (Exception)
                {
                    logEntry(GetType().FullName + ".ReadODXProject(" + fileNames[0] + "): failed.");
                }

                return null;
			}

            /// <summary>
            /// The explicit IncaFolder_Dispatch members start here. COM reaches the object only
            /// through them, and they return object so that proxies and arrays can cross the COM
            /// boundary.
            /// </summary>
            object IncaFolder_Dispatch.AddExperimentEnvironment(string itemName)
            {
                return AddExperimentEnvironment(itemName);
            }
            object IncaFolder_Dispatch.AddHardwareConfiguration(string itemName)
            {
                return AddHardwareConfiguration(itemName);
            }
            object IncaFolder_Dispatch.AddIncaSubFolder(string folderName)
            {
                return AddIncaSubFolder(folderName);
            }
            object IncaFolder_Dispatch.BrowseIncaSubFolder(string name)
            {
                // Typed arrays pass through Adapter.ToObject<T> before being returned to COM; the
                // single-object members below return their proxy as is.
                return Adapter.ToObject<IncaFolder>(BrowseIncaSubFolder(name));
            }
            object IncaFolder_Dispatch.GetAllIncaSubFolders()
            {
                return Adapter.ToObject<IncaFolder>(GetAllIncaSubFolders());
            }

            object IncaFolder_Dispatch.GetIncaSubFolder(string folderName)
            {
                return GetIncaSubFolder(folderName);
            }
            object IncaFolder_Dispatch.ReadASAP2File(string fileName)
            {
                return ReadASAP2File(fileName);
            }
            object IncaFolder_Dispatch.ReadASAP2FileAndHexFile(string asap2FileName, string hexFileName)
            {
                return ReadASAP2FileAndHexFile(asap2FileName, hexFileName);
            }
            object IncaFolder_Dispatch.ReadCanDBFile(string fileName)
            {
                return ReadCanDBFile(fileName);
            }
            object IncaFolder_Dispatch.ReadAutosarFile(string fileName)
            {
                return ReadAutosarFile(fileName);
            }
            object IncaFolder_Dispatch.ReadAutosarFiles(object fileNames)
            {
                // COM passes the array as an object, so Adapter.ToArray1Object<string> turns it
                // back into string[] before the typed reader runs.
                string[] arrayFileNames = Adapter.ToArray1Object<string>(fileNames);
                return ReadAutosarFiles(arrayFileNames);
            }
            object IncaFolder_Dispatch.ReadFibexFile(string fileName)
            {
                return ReadFibexFile(fileName);
            }
            object IncaFolder_Dispatch.ReadJ1939File(string fileName)
            {
                return ReadJ1939File(fileName);
            }
            object IncaFolder_Dispatch.ReadLdfFile(string fileName)
            {
                return ReadLdfFile(fileName);
            }
            object IncaFolder_Dispatch.ReadODXProject(object fileNames)
            {
                string[] arrayFileNames = Adapter.ToArray1Object<string>(fileNames);
                return ReadODXProject(arrayFileNames);
            }
            /// <summary>
            /// From here the interface also exposes the inherited Folder and item operations, so
            /// COM clients can use them on this folder.
            /// </summary>
            object IncaFolder_Dispatch.AddSubFolder(string folderName)
            {
                return AddSubFolder(folderName);
            }
            object IncaFolder_Dispatch.BrowseComponent(string name)
            {
                return Adapter.ToObject<Component>(BrowseComponent(name));
            }
            object IncaFolder_Dispatch.BrowseDataBaseItem(string name)
            {
                return Adapter.ToObject<DataBaseItem>(BrowseDataBaseItem(name));
            }
            object IncaFolder_Dispatch.BrowseSubFolder(string name)
            {
                return Adapter.ToObject<Folder>(BrowseSubFolder(name));
            }
            object IncaFolder_Dispatch.GetAllComponents()
            {
                return Adapter.ToObject<Component>(GetAllComponents());
            }
            object IncaFolder_Dispatch.GetAllDataBaseItems()
            {
                return Adapter.ToObject<DataBaseItem>(GetAllDataBaseItems());
            }
            object IncaFolder_Dispatch.GetAllSubFolders()
            {
                return Adapter.ToObject<Folder>(GetAllSubFolders());
            }
            object IncaFolder_Dispatch.GetComponent(string componentName)
            {
                return GetComponent(componentName);
            }
            object IncaFolder_Dispatch.GetDataBaseItem(string itemName)
            {
                return GetDataBaseItem(itemName);
            }
            object IncaFolder_Dispatch.GetSubFolder(string folderName)
            {
                return GetSubFolder(folderName);
            }
            bool IncaFolder_Dispatch.RemoveComponent(object dispatch_comp)
            {
                // A COM argument that is not a Component makes this cast throw
                // InvalidCastException before RemoveComponent runs; the Folder casts below work
                // the same way.
                Component comp = (Component)dispatch_comp;
                return RemoveComponent(comp);
            }
            bool IncaFolder_Dispatch.RemoveFolder(object dispatch_folder, bool recursive)
            {
                Folder folder = (Folder)dispatch_folder;
                return RemoveFolder(folder,recursive);
            }
            object IncaFolder_Dispatch.Copy(string name)
            {
                return Copy(name);
            }
            object IncaFolder_Dispatch.CopyToFolder(string name, object dispatch_folder)
            {
                Folder folder = (Folder)dispatch_folder;
                return CopyToFolder(name,folder);
            }
            object IncaFolder_Dispatch.GetAllReferecedDataBaseItems()
            {
                return Adapter.ToObject<DataBaseItem>(GetAllReferecedDataBaseItems());
            }
            object IncaFolder_Dispatch.GetParentFolder()
            {
                return GetParentFolder();
            }
            /// <summary>
            /// COM's GetType returns the remote component type string from GetComponentType, not
            /// the .NET runtime type.
            /// </summary>
            string IncaFolder_Dispatch.GetType()
            {
                return GetComponentType();
            }
            bool IncaFolder_Dispatch.Move(object dispatch_folder)
            {
                Folder folder = (Folder)dispatch_folder;
                return Move(folder);
            }
            /// <summary>
            /// Hands the owning database to COM callers unchanged.
            /// </summary>
            object IncaFolder_Dispatch.GetDataBase()
            {
                return GetDataBase();
            }
        }


}
