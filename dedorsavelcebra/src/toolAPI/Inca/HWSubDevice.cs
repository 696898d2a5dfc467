using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	/// <summary>
	/// Represents a subdevice of a HW system.
	///
	/// This class cannot get instantiated directly. Use one of the
	/// <code>getDevice</code>, <code>getDevices</code>,
	/// or <code>getSubDeviceAt</code> methods of a HW device to get a reference to
	/// a subdevice object.
	///
	/// All methods of this class support the nested exception concept.
	/// The <code>getLastError</code> method returns the last error
	/// occurred in any method of any class within the API.
	/// </summary>
	[Guid("ED1B69DC-6806-478B-8389-1CF74A881BBE"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true), ProgId("Inca.HWSubDevice")]
	public class HWSubDevice : PersistentItem, HWSubDevice_Dispatch
	{
		/// <summary>
		/// Kept so that devices built from this subdevice share the same hardware configuration and
		/// database.
		/// </summary>
		protected internal HardwareConfiguration hardwareConfig;

		/// <summary>
		/// Initial constructor
		/// </summary>
		public HWSubDevice(HardwareConfiguration hwk, Identifiable h)
			: base(hwk.GetDataBase(), h)
		{
			// Must be set here because identifyDevice reads it when it builds the parent device.
			this.hardwareConfig = hwk;
		}

		/// <summary>
		/// Gets name of HW subdevice element.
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
		/// Gets parent HW device of HW subdevice element
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWDevice GetParentDevice()
		{
			try
			{
				// The remote call asks for a system or a device, but identifyDevice only maps
				// device kinds, so a parent that is a system comes back as null.
				InstanceMethodCall call = this.createInstanceMethodCall("getParentSystemOrDevice");
				this.call(call);
				// Returns null when the remote object matches none of the device kinds that
				// identifyDevice checks.
				return this.identifyDevice(call.ResultRemoteObject);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetParentDevice(): failed -> APIError: " + cause);
			}
			return null;
		}
		/// <summary>
		/// Gets the HW subdevice description containing type, features, etc.
		///
		/// Returns <code>null</code>, if an error occurred. To get detailed
		/// information about the error use the <code>getLastError</code>
		/// method.
		///
		/// <code>PreserveSig</code>
		/// </summary>
		public virtual HWSubDeviceDescription GetSubDeviceDescription()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getDeviceDescription");
				this.call(call);
				// The description is built from Sender, not from hardwareConfig, so it is tied to
				// the connection alone.
				return new HWSubDeviceDescription(Sender, call.ResultRemoteObject);
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".GetSubDeviceDescription(): failed -> APIError: " + cause);
			}
			return null;
		}
		protected internal virtual HWDevice identifyDevice(Identifiable obj)
		{
			try
			{
				// Order matters: the more specific kinds are tested before plain "Device". If
				// "Device" came first, a workbase or project device would be wrapped as a plain
				// HWDevice.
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
			return null;
		}

		public override bool IsHWSubDevice()
		{
			return true;
		}

		/// <summary>
		/// Sets the new name of HW subdevice.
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
				// The result is read but never used; success is reported whenever the call does
				// not throw.
				System.Object result = call.ResultRemoteObject;
				return true;
			}
			catch (System.Exception cause)
			{
				this.logEntry(GetType().FullName + ".SetName(): failed -> APIError: " + cause);
			}
			return false;
		}

		#region HWSubDevice_Dispatch (explicit impl)
		/// <summary>
		/// The COM dispatch interface returns object, so these explicit members only forward to the
		/// typed public methods.
		/// </summary>
		object HWSubDevice_Dispatch.GetParentDevice()
		{
			return this.GetParentDevice();
		}
		object HWSubDevice_Dispatch.GetSubDeviceDescription()
		{
			return this.GetSubDeviceDescription();
		}
		object HWSubDevice_Dispatch.GetDataBase()
		{
			return this.GetDataBase();
		}
		#endregion
	}
}
