/*
 * Client-side proxy for a hardware sub-device description held by the remote tool. Each getter
 * builds an InstanceMethodCall naming the remote method, sends it with call, and reads the typed
 * result. On any exception it logs and returns null instead of throwing. The explicit
 * dispatch-interface members hand the same results to COM clients as plain objects.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B30CE27E-FA67-401B-B929-BB94591CB11B"), ProgId("Inca.HWSubDeviceDescription")]	
	public class HWSubDeviceDescription : PersistentItem, HWSubDeviceDescription_Dispatch
	{
		public HWSubDeviceDescription(ClientSender s, Identifiable h)
		 : base(s, h) {
		}

		public virtual String GetName()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getName");
				call(mc);
				return mc.ResultString;
			}
			catch (Exception e) {
				// The exception is logged with the runtime type name and then swallowed, so the
				// caller only sees the null returned below.
				logEntry(GetType().FullName + ".GetName(): failed -> APIError: " + e);
			}
			return null;
		}
		
		public virtual HWDeviceDescription GetParentDeviceDescription()
		{
			try	{
				InstanceMethodCall mc = createInstanceMethodCall("getParentDeviceDescription");
				call(mc);
				// The returned remote reference is wrapped in a new HWDeviceDescription that
				// shares this proxy's Sender.
				return new HWDeviceDescription(Sender, mc.ResultRemoteObject);
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".GetParentDeviceDescription(): failed -> APIError: " + e);
			}
			return null;
		}

		/* overriding methods */
		public override bool IsSubDeviceDescription() 
		{
			return true;
		}

		/* dispatcher methods */
		object HWSubDeviceDescription_Dispatch.GetParentDeviceDescription()
		{
			return GetParentDeviceDescription();
		}

		object HWSubDeviceDescription_Dispatch.GetDataBase()
		{
			return GetDataBase();
		}
	}
}
