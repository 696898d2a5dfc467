/*
 * Wraps a license feature held by a remote Smalltalk side, reached through a ClientSender. Each
 * public method follows one pattern: it builds an instance method call named by a selector string,
 * sends it with call, and reads the typed result from the same call object. Any failure is caught,
 * logged with the runtime type name, and turned into false or an empty string. Instances are bound
 * to their remote object by the handle given to the constructors.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// ClassInterfaceType.None exposes only DorsavelLicenseFeature_Dispatch to COM, so members
	/// added here stay hidden from clients until they are declared on that interface.
	/// </summary>
	[ComVisible(true), ProgId("Inca.DorsavelLicenseFeature"), Guid("29F68DE6-63A6-4A38-BA6A-F31648F07811"), ClassInterface(ClassInterfaceType.None)]
	public class DorsavelLicenseFeature : SmalltalkToolAPI, DorsavelLicenseFeature_Dispatch
	{
		/// <summary>
		/// Sets neither a sender nor a handle; the constructors below are the ones that supply
		/// them.
		/// </summary>
		public DorsavelLicenseFeature()
		{
		}
		
		public DorsavelLicenseFeature(ClientSender sender, Identifiable handle) : base(sender)
		{
			// Runs after base(sender), so the object carries both the sender and the handle before
			// any call method is used.
			this.setIdentifier(handle);
		}
		
		/// <summary>
		/// Takes the license manager's Sender, so the feature uses the same sender as the manager
		/// that handed out the handle.
		/// </summary>
		public DorsavelLicenseFeature(DorsavelLicenseManager licenseManager, Identifiable handle) : this(licenseManager.Sender, handle)
		{
		}
		
		public virtual bool CheckIn()
		{
			try
			{
				// The result is read back from this call object once call returns.
				InstanceMethodCall call = this.createInstanceMethodCall("checkin");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (NullHandleException)
			{
				// The general Exception clause must stay last, because C# rejects a catch that an
				// earlier, broader catch makes unreachable.
				this.logEntry(this.GetType().FullName + ".CheckIn(): failed :-)");
			}
			catch (ErrorResultException api)
			{
				// The caught exception is appended through its ToString, so the log carries
				// whatever detail that exception type gives.
				this.logEntry(this.GetType().FullName + ".CheckIn(): failed -> APIError" + api);
			}
			catch (System.Exception)
			{
				this.logEntry(this.GetType().FullName + ".CheckIn(): failed.");
			}
			// Callers get the same false for a failure as for a genuine false answer, so only the
			// log tells them apart.
			return false;
		}
		
		public virtual bool CheckOut()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("checkout");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (NullHandleException)
			{
				this.logEntry(this.GetType().FullName + ".CheckOut(): failed :-)");
			}
			catch (ErrorResultException api)
			{
				this.logEntry(this.GetType().FullName + ".CheckOut(): failed -> APIError" + api);
			}
			catch (System.Exception)
			{
				this.logEntry(this.GetType().FullName + ".CheckOut(): failed.");
			}
			return false;
		}
		
		public virtual bool IsCheckOut()
		{
			try
			{
				// The selector here is isCheckout, which differs in case from the method name.
				InstanceMethodCall call = this.createInstanceMethodCall("isCheckout");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (NullHandleException)
			{
				this.logEntry(this.GetType().FullName + ".IsCheckOut(): failed :-)");
			}
			catch (ErrorResultException api)
			{
				this.logEntry(this.GetType().FullName + ".IsCheckOut(): failed -> APIError" + api);
			}
			catch (System.Exception)
			{
				this.logEntry(this.GetType().FullName + ".IsCheckOut(): failed.");
			}
			return false;
		}
		
		public virtual bool IsSystemDefined()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("isSystemDefined");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (NullHandleException)
			{
				this.logEntry(this.GetType().FullName + ".IsSystemDefined(): failed :-)");
			}
			catch (ErrorResultException api)
			{
				this.logEntry(this.GetType().FullName + ".IsSystemDefined(): failed -> APIError" + api);
			}
			catch (System.Exception)
			{
				this.logEntry(this.GetType().FullName + ".IsSystemDefined(): failed.");
			}
			return false;
		}
		
		public virtual string Name()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("name");
				this.call(call);
				// ResultString is used here, where the check methods read ResultBoolean.
				return call.ResultString;
			}
			catch (NullHandleException)
			{
				this.logEntry(this.GetType().FullName + ".Name(): failed :-)");
			}
			catch (ErrorResultException api)
			{
				this.logEntry(this.GetType().FullName + ".Name(): failed -> APIError" + api);
			}
			catch (System.Exception)
			{
				this.logEntry(this.GetType().FullName + ".Name(): failed.");
			}
			// An empty string stands for failure, so it can't be told apart from a feature whose
			// name really is empty.
			return "";
		}
		
		public virtual string Version()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("version");
				this.call(call);
				return call.ResultString;
			}
			catch (NullHandleException)
			{
				this.logEntry(this.GetType().FullName + ".Version(): failed :-)");
			}
			catch (ErrorResultException api)
			{
				this.logEntry(this.GetType().FullName + ".Version(): failed -> APIError" + api);
			}
			catch (System.Exception)
			{
				this.logEntry(this.GetType().FullName + ".Version(): failed.");
			}
			// As in Name, the empty string here means the call failed and the reason was logged.
			return "";
		}
	}
}
