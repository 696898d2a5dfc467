using System;
using System.Collections;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	/// <summary>
	/// Represents a HW configuration (HW system or HW Device).
	///
	/// This class cannot get instantiated directly. Use the <code>createHardwareConfiguration</code>
	/// to get a reference to this object. This object is the root for the HW configuration.
	///
	/// All methods of this class support the nested exception concept.
	/// The <code>getLastError</code> method returns the last error
	/// occurred in any method of any class within the API.
	/// </summary>
	[Guid("BBF1D760-5B01-4C6E-BFAC-A0624EEF3E78"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true), ProgId("Inca.HWSystem")]
	public class HWSystem : PersistentItem, HWSystem_Dispatch
	{
		/// <summary>
		/// Shared with every HWSystem and device created from this one, so the whole tree keeps one
		/// configuration.
		/// </summary>
		protected internal HardwareConfiguration hardwareConfig;

		/// <summary>
		/// Initial constructor
		/// </summary>
		public HWSystem(HardwareConfiguration hwk, Identifiable h) : base(hwk.GetDataBase(), h)
		{
			this.hardwareConfig = hwk;
		}

		/// <summary>
		/// Gets all HW devices contained by this ECU system recursively.
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWDevice[] GetAllDevices()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getAllDevices");
				this.call(call);
				// The remote result is a collection handle that is unpacked into identifiable
				// objects before each one is wrapped.
				OrderedCollection results = new OrderedCollection((ToolAPI)this, call.ResultRemoteObject);
				Identifiable[] rmo = getRemoteObjectsFromCollection(results);
				// The ArrayList is synchronized and starts at capacity 10, but it grows as needed,
				// so any number of devices fits.
				ArrayList ret = ArrayList.Synchronized(new ArrayList(10));
				for (int i = 0; i < rmo.Length; i++)
				{
					HWDevice o = this.identifyDevice(rmo[i]);
					// Remote objects that match no device kind are left out, so the returned array
					// can be shorter than the remote collection. For example, 5 remote objects of
					// which 1 is unknown give an array of 4.
					if (o != null)
						ret.Add(o);
				}
				// When nothing matches, the result is an empty array, not null; null is returned
				// only on failure.
				HWDevice[] retArray = new HWDevice[ret.Count];
				ret.CopyTo(retArray);
				return retArray;
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetAllDevices(): failed -> APIError: " + cause);
			}
			return null;
		}

		/// <summary>
		/// Gets all HW systems existing in this ECU system (not recursively).
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWSystem[] GetAllSystems()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getAllSubsystems");
				this.call(call);
				OrderedCollection results = new OrderedCollection((ToolAPI)this, call.ResultRemoteObject);
				Identifiable[] rmo = getRemoteObjectsFromCollection(results);
				// Unlike GetAllDevices, no kind check is made here: every remote object is wrapped
				// as an HWSystem, so the array length always equals the collection size.
				HWSystem[] ret = new HWSystem[rmo.Length];
				for (int i = 0; i < rmo.Length; i++)
					ret[i] = new HWSystem(hardwareConfig, rmo[i]);
				return ret;
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetAllSystems(): failed -> APIError: " + cause);
			}
			return null;
		}

		/// <summary>
		/// Gets special device with the specified name (recursively).
		///
		/// If <code>aName</code> is <code>null</code> the method returns the active device, null if there is no active device.
		/// Returns match HW device element. Uniqueness of devices is NOT assured,
		/// i.e. if multiple devices with the same name exist only one of them is
		/// returned; use the method <code>getAllDevices</code> to get all devices.
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWDevice GetDevice(System.String aName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getDevice:");
				// A null name asks for the active device. If there is no active device, the result
				// is null, just as it is on failure.
				call.appendParameter(aName);
				this.call(call);
				return this.identifyDevice(call.ResultRemoteObject);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetDevice(): failed -> APIError: " + cause);
			}
			return null;
		}
		/// <summary>
		/// Gets the name of HW element.
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual System.String GetName()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getName");
				this.call(call);
				return call.ResultString;
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetName(): failed -> APIError: " + cause);
			}
			return null;
		}
		/// <summary>
		/// Gets parent HW system element
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWSystem GetParentSystem()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getParentSystem");
				this.call(call);
				// The result is wrapped without any check, so this returns an HWSystem object even
				// when there is no real parent.
				return new HWSystem(hardwareConfig, call.ResultRemoteObject);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetParentSystem(): failed -> APIError: " + cause);
			}
			return null;
		}
		/// <summary>
		/// Gets HW system with the specified name (not recursively).
		///
		/// Match HW system element.
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWSystem GetSystem(System.String aName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getSubsystem:");
				call.appendParameter(aName);
				this.call(call);
				// A name that matches nothing still produces an HWSystem wrapper around the
				// returned remote object; it is not null.
				return new HWSystem(hardwareConfig, call.ResultRemoteObject);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetSystem(): failed -> APIError: " + cause);
			}
			return null;
		}
		/// <summary>
		/// Gets the HW system description containing type, features, etc.
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWSystemDescription GetSystemDescription()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getSystemDescription");
				this.call(call);
				return new HWSystemDescription(Sender, call.ResultRemoteObject);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetSystemDescription(): failed -> APIError: " + cause);
			}
			return null;
		}
		protected internal virtual HWDevice identifyDevice(Identifiable obj)
		{
			try
			{
				// The specific device kinds are tested before plain "Device", which would
				// otherwise match them first and hide their subtype.
				if (isXXX(obj, "WorkbaseDevice"))
					return new HWWorkbaseDevice(hardwareConfig, obj);
				else if (isXXX(obj, "ProjectDevice"))
					return new HWProjectDevice(hardwareConfig, obj);
				else if (isXXX(obj, "Device"))
					return new HWDevice(hardwareConfig, obj);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".identifyDevice(): failed -> APIError: " + cause);
			}
			// Reached when no kind matches or a check throws, so callers must be ready for null.
			return null;
		}

		public override bool IsHWSystem()
		{
			return true;
		}

		/// <summary>
		/// Sets the new name of HW element.
		///
		/// If the call must be executed asynchronously <code>false</code>
		/// is returned, otherwise <code>true</code> is returned. This method
		/// returns <code>false</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual bool SetName(System.String aName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("setName:");
				call.appendParameter(aName);
				this.call(call);
				// The result is not inspected; true means only that the remote call did not throw.
				System.Object result = call.ResultRemoteObject;
				return true;
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".SetName(): failed -> APIError: " + cause);
			}
			return false;
		}
		/// <summary>
		/// Sets the global project that shall be used for the configured HW system/device.
		///
		/// If the call must be executed asynchronously <code>false</code>
		/// is returned, otherwise <code>true</code> is returned. This method
		/// returns <code>false</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual bool SetProject(Asap2Project prj)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("setProject:");
				call.appendParameter(prj);
				this.call(call);
				System.Object result = call.ResultRemoteObject;
				return true;
			}
			catch (System.Exception cause)
			{
				// The log text reads "setProject" in lower case, unlike the method name, so
				// searches of the log need that spelling.
				this.logEntry(GetType().FullName + ".setProject(): failed -> APIError: " + cause);
			}
			return false;
		}

		#region HWSystem_Dispatch (explicit impl)
		object HWSystem_Dispatch.GetAllDevices()
		{
			// Arrays are passed through Adapter.ToObject before being handed to COM clients; a
			// null result from a failed call is passed in as well.
			return Adapter.ToObject(this.GetAllDevices());
		}
		object HWSystem_Dispatch.GetAllSystems()
		{
			return Adapter.ToObject(this.GetAllSystems());
		}
		object HWSystem_Dispatch.GetDevice(string aName)
		{
			return this.GetDevice(aName);
		}
		object HWSystem_Dispatch.GetParentSystem()
		{
			return this.GetParentSystem();
		}
		object HWSystem_Dispatch.GetSystem(string aName)
		{
			return this.GetSystem(aName);
		}
		object HWSystem_Dispatch.GetSystemDescription()
		{
			return this.GetSystemDescription();
		}
		bool HWSystem_Dispatch.SetProject(object dispatch_prj)
		{
			// The direct cast throws InvalidCastException if the COM argument is not an
			// Asap2Project. This happens outside the try block in SetProject, so the exception
			// reaches the COM caller instead of returning false.
			Asap2Project prj = (Asap2Project)dispatch_prj;
			return this.SetProject(prj);
		}
		object HWSystem_Dispatch.GetDataBase()
		{
			return this.GetDataBase();
		}
		#endregion
	}
}
