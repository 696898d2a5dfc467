/*
 * Client-side proxy for a remote hardware system description, usable from COM through its dispatch
 * interface. Every query follows one pattern: build an InstanceMethodCall with the remote
 * selector, append any arguments, send it with call, then read the result. Results that are remote
 * objects become new proxies sharing this object's Sender. Collections go through an
 * OrderedCollection and getRemoteObjectsFromCollection first. Failures are logged and reported as
 * null.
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
	[Guid("D364D9D2-5DCE-446D-AEDB-5151D62A4D14"), ProgId("Inca.HWSystemDescription")]
	public class HWSystemDescription : PersistentItem, HWSystemDescription_Dispatch
	{
		public HWSystemDescription(ClientSender sender, Identifiable h)
		 : base(sender, h) {
		}
		
		/// <summary>
		/// This constructor takes the ClientSender from the tool, so it ends up in the same state
		/// as one built with a sender directly.
		/// </summary>
		public HWSystemDescription(DorsavelTool t, Identifiable h)
		 : base(t.Sender, h) {
		}

		public virtual HWDeviceDescription[] GetAllDeviceDescriptions()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getAllDeviceDescriptions");
				call(mc);
				// The call returns a reference to a remote collection, not the elements. It is
				// wrapped with this object as owner, and its element references are pulled out and
				// wrapped one by one. For example, three remote devices give a three-element
				// HWDeviceDescription array.
				OrderedCollection roc = new OrderedCollection(this, mc.ResultRemoteObject);
				Identifiable[] elements = getRemoteObjectsFromCollection(roc);
				HWDeviceDescription[] result = new HWDeviceDescription[elements.Length];
				for (int i = 0; i < elements.Length; i++)
					result[i] = new HWDeviceDescription(Sender, elements[i]);
				return result;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".GetAllDeviceDescriptions(): failed -> APIError: " + e);
			}
			// A failed call yields null, not an empty array, so callers must check for null apart
			// from a zero-length result.
			return null;
		}
		
		public virtual HWSystemDescription[] GetAllSystemDescriptions()
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getAllSystemDescriptions");
				call(mc);
				OrderedCollection roc = new OrderedCollection(this, mc.ResultRemoteObject);
				Identifiable[] elements = getRemoteObjectsFromCollection(roc);
				HWSystemDescription[] result = new HWSystemDescription[elements.Length];
				for (int i = 0; i < elements.Length; i++)
					result[i] = new HWSystemDescription(Sender, elements[i]);
				return result;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".GetAllSystemDescriptions(): failed -> APIError: " + e);
			}
			return null;
		}
		
		public virtual HWDeviceDescription GetDeviceDescription(string aName)
		{
			try	{
				// The trailing colon in the selector marks one keyword argument, supplied by the
				// single appendParameter that follows.
				InstanceMethodCall mc = createInstanceMethodCall("getDeviceDescription:");
				mc.appendParameter(aName);
				call(mc);
				return new HWDeviceDescription(Sender, mc.ResultRemoteObject);
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".GetDeviceDescription(): failed -> APIError: " + e);
			}
			return null;
		}
		
		public virtual String GetName()
		{
			try	{
				InstanceMethodCall mc = createInstanceMethodCall("getName");
				call(mc);
				return mc.ResultString;
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".GetName(): failed -> APIError: " + e);
			}
			return null;
		}
		
		public virtual HWSystemDescription GetParentSystemDescription()
		{
			try	{
				InstanceMethodCall mc = createInstanceMethodCall("getParentSystemDescription");
				call(mc);
				return new HWSystemDescription(Sender, mc.ResultRemoteObject);
			}
			catch (Exception e) {
				logEntry(GetType().FullName + ".GetParentSystemDescription(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual HWSystemDescription GetSystemDescription(string aName)
		{
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getSystemDescription:");
				mc.appendParameter(aName);
				call(mc);
				// A new proxy is built on every call, so two lookups of the same name give two
				// distinct HWSystemDescription objects.
				return new HWSystemDescription(Sender, mc.ResultRemoteObject);
			}
			catch(Exception e) {
				logEntry(GetType().FullName + ".GetSystemDescription(): failed -> APIError: " + e);
			}
			return null;
		}
		
		/* overriding methods */
		public override bool IsSystemDescription() 
		{
			// Overrides the base type test so code holding a PersistentItem can tell a system
			// description apart without casting.
			return true;
		}

		/* dispatcher methods */
		object HWSystemDescription_Dispatch.GetAllDeviceDescriptions()
		{
			// The typed array, or null after a failed call, is converted by Adapter.ToObject into
			// a value a COM dispatch client can receive.
			return Adapter.ToObject<HWDeviceDescription>(GetAllDeviceDescriptions());
		}
		
		object HWSystemDescription_Dispatch.GetAllSystemDescriptions()
		{
			return Adapter.ToObject<HWSystemDescription>(GetAllSystemDescriptions());
		}
		
		object HWSystemDescription_Dispatch.GetDeviceDescription(string aName)
		{
			return GetDeviceDescription(aName);
		}

		object HWSystemDescription_Dispatch.GetParentSystemDescription()
		{
			return GetParentSystemDescription();
		}
		
		object HWSystemDescription_Dispatch.GetSystemDescription(string aName)
		{
			return GetSystemDescription(aName);
		}
		
		object HWSystemDescription_Dispatch.GetDataBase()
		{
			return GetDataBase();
		}
	}
}
