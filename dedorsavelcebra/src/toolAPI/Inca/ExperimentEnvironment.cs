/*
 * Exposes a remote experiment environment to COM clients as a proxy object. Each typed method
 * builds an instance method call by name, sends it through the inherited call machinery, then
 * wraps the returned remote handle in a new local proxy. Any exception is logged with the runtime
 * type name and turned into a null or false result instead of being thrown. The explicit dispatch
 * members forward COM calls to the typed methods, casting object arguments and converting arrays
 * through Adapter.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// With ClassInterfaceType.None, COM clients reach this class only through
	/// ExperimentEnvironment_Dispatch, so every scriptable member must be implemented in the region
	/// below.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("07EC3B76-96E9-4398-B23D-6A50582D3032")]
	[ProgId("Inca.ExperimentEnvironment")]
	[ComVisible(true)]
	public class ExperimentEnvironment : Component, ExperimentEnvironment_Dispatch
	{
		
		public ExperimentEnvironment(DataBase db, de.dorsavel.types.Identifiable h) : base(db, h)
		{
		}
		
		public ExperimentEnvironment(Folder f, de.dorsavel.types.Identifiable h) : base(f, h)
		{
		}
		
		public virtual HardwareConfiguration GetHardwareConfiguration()
		{
		    try
		    {

		        InstanceMethodCall imc = createInstanceMethodCall("getHardwareConfiguration");
		
		        // ResultRemoteObject is read only after call has returned.
		        call(imc);

		        // This proxy is built from the database, while OpenExperiment builds its view from
		        // Sender.
		        return new HardwareConfiguration(GetDataBase(), imc.ResultRemoteObject);
		    }
		    catch (Exception e)
		    {
		        // Here this.GetType() resolves to object.GetType, not the explicit dispatch
		        // GetType, so the log shows the full class name.
		        this.logEntry(this.GetType().FullName + ".GetHardwareConfiguration(): failed -> APIError: " + e);
		    }

		    return null;
		}
		
		public override bool IsExperimentEnvironment()
		{
		    return true;
		}
		
		public virtual IncaExperimentView OpenExperiment()
		{
		    try
		    {

		        InstanceMethodCall imc = createInstanceMethodCall("openExperiment");
		
		        call(imc);

		        return new IncaExperimentView(Sender, imc.ResultRemoteObject);
		    }
		    catch (Exception e)
		    {
		        this.logEntry(this.GetType().FullName + ".OpenExperiment(): failed -> APIError: " + e);
		    }

		    return null;
		}
		
		public virtual bool SetHardwareConfiguration(HardwareConfiguration hwk)
		{
		    try
		    {

		        // The name ends in a colon here, where one parameter is appended, unlike the
		        // parameterless names above.
		        InstanceMethodCall imc = createInstanceMethodCall("setHardwareConfiguration:");
		
		        imc.appendParameter(hwk);

		        call(imc);

		        de.dorsavel.types.Identifiable result = imc.ResultRemoteObject;
		        
		        // True means only that no exception was raised; the returned handle is not
		        // inspected.
		        return true;
		    }
		    catch (Exception e)
		    {
		        this.logEntry(this.GetType().FullName + ".SetHardwareConfiguration(..): failed -> APIError: " + e);
		    }

		    return false;
		}

		#region ExperimentEnvironment_Dispatch

		object ExperimentEnvironment_Dispatch.GetHardwareConfiguration()
		{
		    return this.GetHardwareConfiguration();
		}

		object ExperimentEnvironment_Dispatch.OpenExperiment()
		{
		    return this.OpenExperiment();
		}

		bool ExperimentEnvironment_Dispatch.SetHardwareConfiguration(object dispatch_hwk)
		{
		    // This cast sits outside any try, so a non-HardwareConfiguration argument throws
		    // InvalidCastException back to the COM caller.
		    HardwareConfiguration hwk = (HardwareConfiguration)dispatch_hwk;
		    return this.SetHardwareConfiguration(hwk);
		}

		bool ExperimentEnvironment_Dispatch.AddTextSegment(string textSegment, object views)
		{
		    // The COM array is converted to a string array before forwarding.
		    var v = Adapter.ToArray1Object<string>(views);
		    return this.AddTextSegment(textSegment, v);
		}

		object ExperimentEnvironment_Dispatch.Edit()
		{
		    return this.Edit();
		}

		object ExperimentEnvironment_Dispatch.EditInFront()
		{
		    return this.EditInFront();
		}

		object ExperimentEnvironment_Dispatch.GetTextSegments()
		{
		    return Adapter.ToObject<string>(this.GetTextSegments());
		}

		object ExperimentEnvironment_Dispatch.GetViewsForTextSegment(string textSegment)
		{
		    return Adapter.ToObject<string>(this.GetViewsForTextSegment(textSegment));
		}

		object ExperimentEnvironment_Dispatch.Copy(string name)
		{
		    return this.Copy(name);
		}

		object ExperimentEnvironment_Dispatch.CopyToFolder(string name, object dispatch_folder)
		{
		    Folder folder = (Folder)dispatch_folder;
		    return this.CopyToFolder(name, folder);
		}

		object ExperimentEnvironment_Dispatch.GetAllReferecedDataBaseItems()
		{
		    return Adapter.ToObject<DataBaseItem>(this.GetAllReferecedDataBaseItems());
		}

		object ExperimentEnvironment_Dispatch.GetParentFolder()
		{
		    return this.GetParentFolder();
		}

		/// <summary>
		/// This dispatch GetType returns a string from GetComponentType and is unrelated to
		/// object.GetType.
		/// </summary>
		string ExperimentEnvironment_Dispatch.GetType()
		{
		    return this.GetComponentType();
		}

		bool ExperimentEnvironment_Dispatch.Move(object dispatch_folder)
		{
		    Folder folder = (Folder)dispatch_folder;
		    return this.Move(folder);
		}

		object ExperimentEnvironment_Dispatch.GetDataBase()
		{
		    return this.GetDataBase();
		}

		#endregion /* ExperimentEnvironment_Dispatch */
	}
}
