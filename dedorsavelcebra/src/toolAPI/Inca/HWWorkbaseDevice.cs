/*
 * Client-side proxy for a workbase device in a hardware configuration. Its setters send a remote
 * selector with parameters and return true once the call completes, or false after logging an
 * exception. Its queries return the remote boolean, or false on failure, so a false result does
 * not by itself show whether the call succeeded. The dispatch members cast COM object arguments to
 * concrete project types before forwarding to the typed methods.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Inca
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("78652A8D-3498-4A5F-97DA-E28B556B1301"), ProgId("Inca.HWWorkbaseDevice")]
	public class HWWorkbaseDevice : HWProjectDevice, HWWorkbaseDevice_Dispatch
	{
		public HWWorkbaseDevice(HardwareConfiguration hwk, Identifiable h)
		 : base(hwk, h) {
		}
		
		/* overriding methods */
		public override bool IsWorkbaseDevice() 
		{
			return true;
		}
		
		public virtual bool SetProjectAndDataSet(Asap2Project prj, string aName)
		{
			try {
				// Two colon-terminated keyword parts take two arguments in order: the project
				// first, then the name. The appendParameter calls must keep that order.
				InstanceMethodCall mc = createInstanceMethodCall("setProject:setDataSet:");
				mc.appendParameter(prj);
				mc.appendParameter(aName);
				call(mc);
				// The result is read and discarded. Success means reaching the return without an
				// exception, so a throw from call or from this read yields false.
				_ = mc.ResultRemoteObject;
				return true;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".SetProjectAndDataSet(): failed -> APIError: " + e);
			}
			return false;
		}
		
		public virtual bool SetProjectAndWorkbase(Asap2Project prj, string aName)
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("setProject:setWorkbase:");
				mc.appendParameter(prj);
				mc.appendParameter(aName);
				call(mc);
				_ = mc.ResultRemoteObject;
				return true;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".setProjectAndWorkbase(): failed -> APIError: " + e);
			}
			return false;
		}
		
		public virtual bool SetWorkbase(string aName)
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("setWorkbase:");
				mc.appendParameter(aName);
				call(mc);
				_ = mc.ResultRemoteObject;
				return true;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".setWorkbase(): failed -> APIError: " + e);
			}
			return false;
		}
		
		public virtual bool SetODXProject(ODXProject prj)
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("setOdxProject:");
				mc.appendParameter(prj);
				call(mc);
				_ = mc.ResultRemoteObject;
				return true;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".SetODXProject(): failed -> APIError: " + e);
			}
			return false;
		}
		
		public virtual bool IsOdxSupport()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("isOdxSupport");
				call(mc);
				// False comes back both when the remote side reports no ODX support and when the
				// call fails; only the log entry tells the two apart.
				return mc.ResultBoolean;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".IsOdxSupport(): failed. -> APIError: " + e);
			}
			return false;
		}

		public virtual bool IsConfiguredForOdxFlashing()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("isConfiguredForOdxFlashing");
				call(mc);
				return mc.ResultBoolean;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".IsConfiguredForOdxFlashing(): failed. -> APIError: " + e);
			}

			return false;
		}

		public virtual bool QuickStart_Enable()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("quickStartEnable");
				call(mc);
				// Unlike the setters above, this returns the remote boolean rather than a fixed
				// true after a completed call.
				return mc.ResultBoolean;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".QuickStart_Enable(): failed. -> APIError: " + e);
			}

			return false;
		}

		public virtual bool QuickStart_Disable()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("quickStartDisable");
				call(mc);
				return mc.ResultBoolean;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".QuickStart_Disable(): failed. -> APIError: " + e);
			}

			return false;
		}

		/* dispatch methods */
		bool HWWorkbaseDevice_Dispatch.SetProjectAndDataSet(object dispatch_prj, string aName)
		{       
			// The cast runs outside the typed method's try block. A non-Asap2Project argument
			// throws InvalidCastException to the COM caller instead of being logged, while null
			// passes through unchanged.
			Asap2Project prj = (Asap2Project)dispatch_prj;

			return SetProjectAndDataSet(prj, aName);
		}

		bool HWWorkbaseDevice_Dispatch.SetProjectAndWorkbase(object dispatch_prj, string aName)
		{
			Asap2Project prj = (Asap2Project)dispatch_prj;

			return SetProjectAndWorkbase(prj, aName);
		} 
		
		bool HWWorkbaseDevice_Dispatch.SetODXProject(object dispatch_prj)
		{
			ODXProject prj = (ODXProject)dispatch_prj;

			return SetODXProject(prj);
		}
		
		/// <summary>
		/// SetProject, CanBeUsedWithProject and the getters forwarded below are not declared in
		/// this class and come from its base type chain.
		/// </summary>
		bool HWWorkbaseDevice_Dispatch.SetProject(object dispatch_prj)
		{
			Asap2Project prj = (Asap2Project)dispatch_prj;

			return SetProject(prj);
		}
		
		bool HWWorkbaseDevice_Dispatch.CanBeUsedWithProject(object dispatch_prj)
		{
			Asap2Project prj = (Asap2Project)dispatch_prj;

			return CanBeUsedWithProject(prj);
		}
		
		object HWWorkbaseDevice_Dispatch.GetAllSubDevices()
		{
			// The HWSubDevice array, or null after a failure, is converted by Adapter.ToObject for
			// the dispatch caller.
			return Adapter.ToObject<HWSubDevice>(GetAllSubDevices());
		}
		
		object HWWorkbaseDevice_Dispatch.GetDeviceDescription()
		{
			return GetDeviceDescription();
		}
		
		object HWWorkbaseDevice_Dispatch.GetParentSystem()
		{
			return GetParentSystem();
		}
		
		object HWWorkbaseDevice_Dispatch.GetSubDevice(string aName)
		{
			return GetSubDevice(aName);
		}

		object HWWorkbaseDevice_Dispatch.GetDataBase()
		{
			return GetDataBase();
		}
	}
}
