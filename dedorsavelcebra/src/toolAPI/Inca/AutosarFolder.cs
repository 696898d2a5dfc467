/*
 * Wraps a remote AUTOSAR folder as a COM-visible Component that lists its file descriptions and
 * ASAP2 projects and adds, removes or replaces AUTOSAR files by name. Every operation builds an
 * InstanceMethodCall, sends it with call, and checks the returned remote handle with isXXX.
 * Handles of the expected kind are wrapped in new proxies bound to this folder's database, and any
 * other handle is passed to removeObject. Collection replies are read through an OrderedCollection
 * and filtered element by element. Errors are caught, logged under the public method name and
 * reported as null, and the explicit AutosarFolder_Dispatch members expose all of this to COM
 * through Adapter conversions.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through
    /// AutosarFolder_Dispatch; the Guid and ProgId fix its COM registration identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("405B8643-1F7A-403D-A4CD-08BE97FC7B67")]
    [ComVisible(true)]
    [ProgId("Inca.AutosarFolder")]
    public class AutosarFolder 
        : Component
        , AutosarFolder_Dispatch
    {
        // -------------------------------------------------------------------
        //  C O N S T R U C T O R S
        // -------------------------------------------------------------------
        public AutosarFolder(DataBase db, Identifiable h) : base(db, h) { }
        public AutosarFolder(Folder f, Identifiable h) : base(f, h) { }
        /// <summary>
        /// Uses the project's database as the base, so a null project throws here.
        /// </summary>
        public AutosarFolder(Asap2Project p, Identifiable h) : base(p.GetDataBase(), h) { }

        // -------------------------------------------------------------------
        //  B A S E   &   I N T E R F A C E   M E T H O D S
        // -------------------------------------------------------------------
        public override bool IsAutosarFolder()
        {
            // Lets code holding a plain Component detect a folder of this kind without a cast.
            return true;
        }

        public virtual AutosarFileDescription[] GetAutosarFileDescriptions()
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall("getAutosarFileDescriptions");
                call(methodCall);
                // The reply is a handle to a remote collection; wrapping it in an
                // OrderedCollection tied to this folder lets getRemoteObjectsFromCollection read
                // out the element handles.
                OrderedCollection oc = new OrderedCollection(this, methodCall.ResultRemoteObject);
                Identifiable[] remoteObjects = getRemoteObjectsFromCollection(oc);
                var result = new List<AutosarFileDescription>();
                for (int i = 0; i < remoteObjects.Length; i++)
                {
                    // An element is kept only if isXXX reports the AutosarFileDescription kind,
                    // and the others go to removeObject, so the result can be shorter than the
                    // remote collection: 3 handles with one of another kind give a 2-element
                    // array.
                    if (isXXX(remoteObjects[i], "AutosarFileDescription"))
                    {
                        // New proxies are bound to this folder's database, not to the folder
                        // itself, through the DataBase constructor.
                        result.Add(new AutosarFileDescription(GetDataBase(), remoteObjects[i]));
                    }
                    else
                    {
                        removeObject(remoteObjects[i]);
                    }
                }
                return result.ToArray();
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetAutosarFileDescriptions(): failed -> API Error: " + e);
            }
            // Null, not an empty array, signals failure; an empty remote collection gives an empty
            // array.
            return null;
        }

        public virtual Asap2Project GetAsap2Project(string anItemName)
        {
            try
            {
                // Each remote name in this class that ends in a colon is paired with exactly one
                // appended parameter, as here.
                InstanceMethodCall methodCall = createInstanceMethodCall("getAsap2Project:");
                methodCall.appendParameter(anItemName);
                call(methodCall);
                Identifiable remote = methodCall.ResultRemoteObject;
                if (isXXX(remote, "Asap2Project"))
                    return new Asap2Project(GetDataBase(), remote);
                // A reply of another kind is passed to removeObject and turned into null, so null
                // means either no matching project or a logged failure.
                removeObject(remote);
                return null;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetAsap2Project(): failed -> API Error: " + e);
            }
            return null;
        }

        public virtual Asap2Project[] GetAsap2Projects()
        {
            // Delegates to nextLevelItems, which does the call, the filtering and the error
            // handling.
            return nextLevelItems("getAsap2Projects");
        }

        public virtual AutosarFolder AddAutosarFileDescription(String aFileName)
        {
            // The add, remove and replace operations all return an AutosarFolder wrapped from the
            // remote reply, not a file description; the third argument only names the public
            // method in the log text.
            return getChildFW("addAutosarFileDescription:", aFileName, "AddAutosarFileDescription");
        }

        public virtual AutosarFolder AddAutosarFileDescriptions(String[] aFileNames)
        {
            return getChildFW("addAutosarFileDescriptions:", aFileNames, "AddAutosarFileDescriptions");
        }

        public virtual AutosarFolder RemoveAutosarFileDescription(String aFileName)
        {
            return getChildFW("removeAutosarFileDescription:", aFileName, "RemoveAutosarFileDescription");
        }

        public virtual AutosarFolder RemoveAutosarFileDescriptions(String[] aFileNames)
        {
            return getChildFW("removeAutosarFileDescriptions:", aFileNames, "RemoveAutosarFileDescriptions");
        }

        public virtual AutosarFolder ReplaceAutosarFile(String aFileName)
        {
            return getChildFW("replaceAutosarFile:", aFileName, "ReplaceAutosarFile");
        }

        public virtual AutosarFolder ReplaceAutosarFiles(String[] aFileNames)
        {
            return getChildFW("replaceAutosarFiles:", aFileNames, "ReplaceAutosarFiles");
        }

        /// <summary>
        /// Shared by the single-name operations: it sends one string argument and returns a new
        /// AutosarFolder only when the reply handle is of the AutosarFolder kind. Any other reply
        /// goes to removeObject and gives null, the same value a caught exception produces.
        /// </summary>
        private AutosarFolder getChildFW(string methodName, string arg, string callerName)
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall(methodName);
                methodCall.appendParameter(arg);
                call(methodCall);
                Identifiable remote = methodCall.ResultRemoteObject;
                if (isXXX(remote, "AutosarFolder"))
                    return new AutosarFolder(GetDataBase(), remote);
                removeObject(remote);
                return null;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + "." + callerName + "(): failed -> API Error: " + e);
            }
            return null;
        }

        /// <summary>
        /// Overload for the array operations, differing only in that the whole string array is
        /// appended as one parameter.
        /// </summary>
        private AutosarFolder getChildFW(string methodName, string[] args, string callerName)
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall(methodName);
                methodCall.appendParameter(args);
                call(methodCall);
                Identifiable remote = methodCall.ResultRemoteObject;
                if (isXXX(remote, "AutosarFolder"))
                    return new AutosarFolder(GetDataBase(), remote);
                removeObject(remote);
                return null;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + "." + callerName + "(): failed -> API Error: " + e);
            }
            return null;
        }

        /// <summary>
        /// Follows the same flow as GetAutosarFileDescriptions but keeps Asap2Project handles; its
        /// log text always names GetAsap2Projects, whatever methodName is passed, which matches its
        /// only caller here.
        /// </summary>
        private Asap2Project[] nextLevelItems(string methodName)
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall(methodName);
                call(methodCall);
                OrderedCollection oc = new OrderedCollection(this, methodCall.ResultRemoteObject);
                Identifiable[] remoteObjects = getRemoteObjectsFromCollection(oc);
                var result = new List<Asap2Project>();
                for (int i = 0; i < remoteObjects.Length; i++)
                {
                    if (isXXX(remoteObjects[i], "Asap2Project"))
                    {
                        result.Add(new Asap2Project(GetDataBase(), remoteObjects[i]));
                    }
                    else
                    {
                        removeObject(remoteObjects[i]);
                    }
                }
                return result.ToArray();
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetAsap2Projects(): failed -> API Error: " + e);
            }
            return null;
        }

        // ----------------------------------------------------------------------
        //  I N T E R F A C E   D I S P A T C H   I M P L
        // ----------------------------------------------------------------------

        object AutosarFolder_Dispatch.GetAutosarFileDescriptions()
        {
            // Whatever GetAutosarFileDescriptions returned, including null after a failure, is
            // passed to Adapter.ToObject to become a COM variant.
            return Adapter.ToObject<AutosarFileDescription>(GetAutosarFileDescriptions());
        }
        object AutosarFolder_Dispatch.GetAsap2Project(string anItemName)
        {
            return GetAsap2Project(anItemName);
        }
        object AutosarFolder_Dispatch.GetAsap2Projects()
        {
            return Adapter.ToObject<Asap2Project>(GetAsap2Projects());
        }
        object AutosarFolder_Dispatch.AddAutosarFileDescription(string aFileName)
        {
            return AddAutosarFileDescription(aFileName);
        }
        object AutosarFolder_Dispatch.AddAutosarFileDescriptions(object aFileNames)
        {
            // COM hands over the file names as a variant, and it is turned into a string array
            // before the typed overload is called.
            String[] v = Adapter.ToArray1Object<String>(aFileNames);
            return AddAutosarFileDescriptions(v);
        }
        object AutosarFolder_Dispatch.RemoveAutosarFileDescription(string aFileName)
        {
            return RemoveAutosarFileDescription(aFileName);
        }
        object AutosarFolder_Dispatch.RemoveAutosarFileDescriptions(object aFileNames)
        {
            String[] v = Adapter.ToArray1Object<String>(aFileNames);
            return RemoveAutosarFileDescriptions(v);
        }
        object AutosarFolder_Dispatch.ReplaceAutosarFile(string aFileName)
        {
            return ReplaceAutosarFile(aFileName);
        }
        object AutosarFolder_Dispatch.ReplaceAutosarFiles(object aFileNames)
        {
            String[] v = Adapter.ToArray1Object<String>(aFileNames);
            return ReplaceAutosarFiles(v);
        }
        bool AutosarFolder_Dispatch.AddTextSegment(string textSegment, object views)
        {
            string[] viewArr = Adapter.ToArray1Object<string>(views);
            return AddTextSegment(textSegment, viewArr);
        }
        object AutosarFolder_Dispatch.Edit()
        {
            return Edit();
        }
        object AutosarFolder_Dispatch.EditInFront()
        {
            return EditInFront();
        }
        object AutosarFolder_Dispatch.GetTextSegments()
        {
            return Adapter.ToObject<string>(GetTextSegments());
        }
        object AutosarFolder_Dispatch.GetViewsForTextSegment(string textSegment)
        {
            return Adapter.ToObject<string>(GetViewsForTextSegment(textSegment));
        }
        object AutosarFolder_Dispatch.Copy(string name)
        {
            return Copy(name);
        }
        object AutosarFolder_Dispatch.CopyToFolder(string name, object dispatch_folder)
        {
            // A direct cast: a non-Folder argument raises InvalidCastException, which this member
            // does not catch.
            Folder dispatchFolder = (Folder)dispatch_folder;
            return CopyToFolder(name, dispatchFolder);
        }
        object AutosarFolder_Dispatch.GetAllReferecedDataBaseItems()
        {
            return Adapter.ToObject<DataBaseItem>(GetAllReferecedDataBaseItems());
        }
        object AutosarFolder_Dispatch.GetParentFolder()
        {
            return GetParentFolder();
        }
        /// <summary>
        /// Named GetType for COM, but it returns the component type string from GetComponentType,
        /// not the CLR type.
        /// </summary>
        string AutosarFolder_Dispatch.GetType()
        {
            return GetComponentType();
        }
        bool AutosarFolder_Dispatch.Move(object dispatch_folder)
        {
            Folder dispatchFolder = (Folder)dispatch_folder;
            return Move(dispatchFolder);
        }
        object AutosarFolder_Dispatch.GetDataBase()
        {
            return GetDataBase();
        }
    }
}
