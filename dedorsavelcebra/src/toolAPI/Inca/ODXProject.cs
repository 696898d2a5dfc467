/*
 * Presents a remote ODX project as a COM-visible component. The constructors pass the database or
 * folder and the handle to the base class, and IsODXProject answers true. The explicit
 * ODXProject_Dispatch members forward COM calls to inherited methods. Arguments arrive as Object
 * and are cast, or converted by Adapter, before forwarding, and collection results are converted
 * back to a single Object.
 */
using System.Runtime.InteropServices;
using System;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// This class represents an ODX Project.
    /// </summary>
    [GuidAttribute("274C6E09-DC63-4A11-BD6D-7A6D27715BEE")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComVisibleAttribute(true)]
    [ProgIdAttribute("Inca.ODXProject")]
    public class ODXProject : de.dorsavel.cebra.toolAPI.Common.Component, ODXProject_Dispatch
    {
        public ODXProject(DataBase db, de.dorsavel.types.Identifiable h)
            : base(db, h) { }

        public ODXProject(Folder f, de.dorsavel.types.Identifiable h)
            : base(f, h) { }

        public override bool IsODXProject()
        {
			return true;
		}

        /// <summary>
        /// Adapter turns the views Object into a string array, which is cast to String[] before
        /// AddTextSegment runs.
        /// </summary>
        bool ODXProject_Dispatch.AddTextSegment(String textSegment, Object views)
        {
			String[] _views = (String[])Adapter.ToArray1Object<string>(views);
			return AddTextSegment(textSegment, _views);
        }

        Object ODXProject_Dispatch.Edit()
        {
			return Edit();
        }

        Object ODXProject_Dispatch.EditInFront()
        {
			return EditInFront();
        }

        Object ODXProject_Dispatch.GetTextSegments()
        {
			return Adapter.ToObject<String>(GetTextSegments());
        }

        Object ODXProject_Dispatch.GetViewsForTextSegment(String textSegment)
        {
			return Adapter.ToObject<String>(GetViewsForTextSegment(textSegment));
        }

        object ODXProject_Dispatch.Copy(string name)
        {
            return Copy(name);
        }

        /// <summary>
        /// A non-Folder argument throws InvalidCastException at the cast, and nothing is logged
        /// here.
        /// </summary>
        object ODXProject_Dispatch.CopyToFolder(string name, object dispatch_folder)
        {
			Folder folder = (Folder)dispatch_folder;
			return CopyToFolder(name, folder);
        }

        object ODXProject_Dispatch.GetAllReferecedDataBaseItems()
        {
			return Adapter.ToObject<DataBaseItem>(GetAllReferecedDataBaseItems());
        }

        object ODXProject_Dispatch.GetParentFolder()
        {
			return GetParentFolder();
        }

        /// <summary>
        /// Explicit, so it does not hide Object.GetType; it returns the component type string.
        /// </summary>
        string ODXProject_Dispatch.GetType() {
            return GetComponentType();
        }

        bool ODXProject_Dispatch.Move(object dispatch_folder)
        {
			Folder folder = (Folder)dispatch_folder;
			return Move(folder);
        }

        object ODXProject_Dispatch.GetDataBase()
        {
			return GetDataBase();
        }
    }
}
