/*
 * Wraps one remote AUTOSAR file description item as a COM-visible Component. Each getter builds an
 * InstanceMethodCall named after the remote method, sends it with call, and reads the typed result
 * back from the same call object. A failure is caught and logged with the type and method name,
 * then reported as null for strings or as an ErrorResultException for the integer size. The
 * explicit AutosarFileDescription_Dispatch members form the COM surface: they convert variant
 * arguments and results through Adapter and forward to the inherited Component methods.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// ClassInterfaceType.None gives COM clients no generated class interface, so they reach the
    /// object only through AutosarFileDescription_Dispatch; the Guid and ProgId fix its COM class
    /// identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F2584D3F-9B55-454B-9BDE-2D702A7DDEA0")]
    [ComVisible(true)]
    [ProgId("Inca.AutosarFileDescription")]
    public class AutosarFileDescription : Component, AutosarFileDescription_Dispatch
    {
        // -------------------------------------------------------------------
        //  C O N S T R U C T O R S
        // -------------------------------------------------------------------

        public AutosarFileDescription(DataBase db, Identifiable h) : base(db, h) { }

        public AutosarFileDescription(Folder f, Identifiable h) : base(f, h) { }

        /// <summary>
        /// The base receives the project's database, not the project, so p must not be null or the
        /// GetDataBase call throws before the base constructor runs.
        /// </summary>
        public AutosarFileDescription(Asap2Project p, Identifiable h) : base(p.GetDataBase(), h) { }

        // -------------------------------------------------------------------
        //  B A S E   &   I N T E R F A C E   M E T H O D S
        // -------------------------------------------------------------------

        public override bool IsAutosarFileDescription()
        {
            // Overrides the kind test inherited from Component, so code holding a generic
            // component can recognise this kind without a cast.
            return true;
        }

        public virtual String GetDateModified()
        {
            try
            {
                // One call object carries both the request and the reply: call sends it, and the
                // result is then read from that same instance.
                InstanceMethodCall methodCall = createInstanceMethodCall("getDateModified");
                call(methodCall);
                return methodCall.ResultString;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetDateModified(): failed -> APIError: " + e);
            }
            // Reached only after a logged failure; callers must check for null.
            return null;
        }

        public virtual String GetExtractVersion()
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall("getExtractVersion");
                call(methodCall);
                return methodCall.ResultString;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetExtractVersion(): failed -> APIError: " + e);
            }
            return null;
        }

        public virtual int GetFileSize()
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall("getFileSize");
                call(methodCall);
                return methodCall.ResultInteger;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetFileSize(): failed -> APIError: " + e);
            }
            // An int cannot be null, so after logging the method throws instead; callers of
            // GetFileSize must handle ErrorResultException rather than test the result.
            throw new ErrorResultException();
        }

        public virtual String GetLabel()
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall("getLabel");
                call(methodCall);
                return methodCall.ResultString;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetLabel(): failed -> APIError: " + e);
            }
            return null;
        }

        public virtual String GetSchemaVersion()
        {
            try
            {
                InstanceMethodCall methodCall = createInstanceMethodCall("getSchemaVersion");
                call(methodCall);
                return methodCall.ResultString;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".GetSchemaVersion(): failed -> APIError: " + e);
            }
            return null;
        }

        // -------------------------------------------------------------------
        //  I N T E R F A C E   D I S P A T C H   I M P L
        // -------------------------------------------------------------------

        bool AutosarFileDescription_Dispatch.AddTextSegment(string textSegment, object views)
        {
            // COM passes the views as a variant, and Adapter.ToArray1Object turns it into a string
            // array for the typed AddTextSegment inherited from Component.
            String[] viewArr = Adapter.ToArray1Object<String>(views);
            return AddTextSegment(textSegment, viewArr);
        }

        object AutosarFileDescription_Dispatch.Edit()
        {
            return Edit();
        }

        object AutosarFileDescription_Dispatch.EditInFront()
        {
            return EditInFront();
        }

        object AutosarFileDescription_Dispatch.GetTextSegments()
        {
            return Adapter.ToObject<String>(GetTextSegments());
        }

        object AutosarFileDescription_Dispatch.GetViewsForTextSegment(string textSegment)
        {
            return Adapter.ToObject<String>(GetViewsForTextSegment(textSegment));
        }

        object AutosarFileDescription_Dispatch.Copy(string name)
        {
            return Copy(name);
        }

        object AutosarFileDescription_Dispatch.CopyToFolder(string name, object dispatch_folder)
        {
            // A direct cast: an argument that is not a Folder raises InvalidCastException here,
            // and this member does not catch it.
            Folder dispatchFolder = (Folder)dispatch_folder;
            return CopyToFolder(name, dispatchFolder);
        }

        object AutosarFileDescription_Dispatch.GetAllReferecedDataBaseItems()
        {
            return Adapter.ToObject<DataBaseItem>(GetAllReferecedDataBaseItems());
        }

        object AutosarFileDescription_Dispatch.GetParentFolder()
        {
            return GetParentFolder();
        }

        /// <summary>
        /// An explicit interface member may be named GetType without clashing with Object.GetType;
        /// it reports the component type string, not the CLR type.
        /// </summary>
        string AutosarFileDescription_Dispatch.GetType()
        {
            return GetComponentType();
        }

        bool AutosarFileDescription_Dispatch.Move(object dispatch_folder)
        {
            Folder dispatchFolder = (Folder)dispatch_folder;
            return Move(dispatchFolder);
        }

        object AutosarFileDescription_Dispatch.GetDataBase()
        {
            return GetDataBase();
        }
    }
}
