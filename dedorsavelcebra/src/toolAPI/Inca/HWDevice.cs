/*
 * Wraps a remote hardware device in a COM-visible object. Each method that reaches the remote side
 * builds a named instance-method call, sends it through the inherited call machinery, and turns
 * the reply into a string, a boolean or a new wrapper object. Sub-device and parent-system
 * wrappers receive the same hardware configuration given to this constructor, while the device
 * description is built from Sender. Exceptions are logged with the method name and swallowed, so
 * callers get null or false instead. The explicit dispatch members let COM callers reach the
 * public methods and the inherited database as plain objects.
 */
namespace de.dorsavel.cebra.toolAPI.Inca
{
    using de.dorsavel.cebra.socket;
    using de.dorsavel.cebra.toolAPI.Common;
    using de.dorsavel.types;
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("8CA2C496-0119-4965-8305-3C8EBD07B7A2"), ComVisible(true), ProgId("Inca.HWDevice")]
    public class HWDevice : PersistentItem, HWDevice_Dispatch
    {
        /// <summary>
        /// Set once in the constructor and handed to every sub-device and parent-system wrapper
        /// this device creates, so they all share one configuration.
        /// </summary>
        protected internal HardwareConfiguration hardwareConfig;

        /// <summary>
        /// The database is read from hwk before the field is assigned, so hwk must not be null.
        /// </summary>
        public HWDevice(HardwareConfiguration hwk, Identifiable h) : base(hwk.GetDataBase(), h)
        {
            this.hardwareConfig = hwk;
        }

        public virtual HWSubDevice[] GetAllSubDevices()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getAllSubDevices");
                base.call(call);
                // The raw result is wrapped in a collection bound to this object so the base class
                // can unpack it into identifiers, one per sub-device.
                OrderedCollection remoteObject = new OrderedCollection(this, call.ResultRemoteObject);
                Identifiable[] remoteObjectsFromCollection = base.getRemoteObjectsFromCollection(remoteObject);
                HWSubDevice[] hwSubDeviceArray2 = new HWSubDevice[remoteObjectsFromCollection.Length];
                for (int i = 0; i < remoteObjectsFromCollection.Length; i++)
                {
                    // Each identifier becomes its own wrapper that shares this device's hardware
                    // configuration.
                    hwSubDeviceArray2[i] = new HWSubDevice(this.hardwareConfig, remoteObjectsFromCollection[i]);
                }
                return hwSubDeviceArray2;
            }
            catch (Exception exception)
            {
                // On any failure the caller gets null, not a partial array.
                base.logEntry(base.GetType().FullName + ".GetAllSubDevices(): failed -> APIError: " + exception);
            }
            return null;
        }

        public virtual HWDeviceDescription GetDeviceDescription()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getDeviceDescription");
                base.call(call);
                // Unlike the other wrappers, the description is built from Sender rather than from
                // hardwareConfig.
                return new HWDeviceDescription(this.Sender, call.ResultRemoteObject);
            }
            catch (Exception exception)
            {
                base.logEntry(base.GetType().FullName + ".GetDeviceDescription(): failed -> APIError: " + exception);
            }
            return null;
        }

        public virtual string GetName()
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("getName");
                base.call(call);
                return call.ResultString;
            }
            catch (Exception exception)
            {
                base.logEntry(base.GetType().FullName + ".GetName(): failed -> APIError: " + exception);
            }
            return null;
        }

        public virtual HWSystem GetParentSystem()
        {
            try
            {
                // The remote selector names a system or a device, but the reply is always wrapped
                // as an HWSystem.
                InstanceMethodCall call = base.createInstanceMethodCall("getParentSystemOrDevice");
                base.call(call);
                return new HWSystem(this.hardwareConfig, call.ResultRemoteObject);
            }
            catch (Exception exception)
            {
                base.logEntry(base.GetType().FullName + ".GetParentSystem(): failed -> APIError: " + exception);
            }
            return null;
        }

        public virtual HWSubDevice GetSubDevice(string aName)
        {
            try
            {
                // Selectors that take one argument end in a colon here and are paired with exactly
                // one appendParameter before the call is sent.
                InstanceMethodCall call = base.createInstanceMethodCall("getSubDevice:");
                call.appendParameter(aName);
                base.call(call);
                return new HWSubDevice(this.hardwareConfig, call.ResultRemoteObject);
            }
            catch (Exception exception)
            {
                base.logEntry(base.GetType().FullName + ".GetSubDevice(): failed -> APIError: " + exception);
            }
            return null;
        }

        /// <summary>
        /// These flags are fixed answers: true for device, false for project and workbase, each of
        /// which a subclass may override.
        /// </summary>
        public override bool IsHWDevice()
        {
            return true;
        }

        public virtual bool IsProjectDevice()
        {
            return false;
        }

        public virtual bool IsWorkbaseDevice()
        {
            return false;
        }

        public virtual bool SetName(string aName)
        {
            try
            {
                InstanceMethodCall call = base.createInstanceMethodCall("setName:");
                call.appendParameter(aName);
                base.call(call);
                _ = call.ResultRemoteObject;
                // True means only that no exception was raised while the call ran and its result
                // was read.
                return true;
            }
            catch (Exception exception)
            {
                base.logEntry(base.GetType().FullName + ".SetName(): failed -> APIError: " + exception);
            }
            return false;
        }

        object HWDevice_Dispatch.GetAllSubDevices()
        {
            // The typed array passes through Adapter.ToObject before it reaches COM callers, and a
            // null from a failed lookup goes in unchanged.
            return Adapter.ToObject<HWSubDevice>(this.GetAllSubDevices());
        }

        object HWDevice_Dispatch.GetDeviceDescription()
        {
            return this.GetDeviceDescription();
        }

        object HWDevice_Dispatch.GetParentSystem()
        {
            return this.GetParentSystem();
        }

        object HWDevice_Dispatch.GetSubDevice(string aName)
        {
            return this.GetSubDevice(aName);
        }

        object HWDevice_Dispatch.GetDataBase()
        {
            // Exposes the inherited database accessor to COM callers.
            return base.GetDataBase();
        }
    }
}
