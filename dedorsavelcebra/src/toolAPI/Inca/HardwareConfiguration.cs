/*
 * Represents a remote hardware configuration and lets COM clients add, look up and remove devices,
 * sub-devices and systems, initialize the hardware and assign an experiment environment. Each
 * public operation builds an instance method call from a selector string, appends its arguments in
 * order, runs it with call, and then reads a boolean or a remote object handle from the command.
 * Handles are wrapped in HWSystem, HWSubDevice or, through identifyDevice, the matching HWDevice
 * class, all with this configuration as parent, while the experiment environment is wrapped with
 * the database instead. Failures are caught, logged with the type and method name, and reported as
 * null or false. The explicit HardwareConfiguration_Dispatch members cast object arguments to the
 * typed ones, call the public methods and return their results as object or bool.
 */
namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// Ccom class HardwareConfiguration
    /// </summary>
    [System.Runtime.InteropServices.Guid("76BC6F57-50FD-4BC2-910C-0483F6E16071")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ProgId("Inca.HardwareConfiguration")]
    public class HardwareConfiguration : de.dorsavel.cebra.toolAPI.Common.Component, HardwareConfiguration_Dispatch
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public HardwareConfiguration( de.dorsavel.cebra.toolAPI.Common.DataBase db, de.dorsavel.types.Identifiable h ) : base( db, h ) { }
        /// <summary>
        /// c'tor
        /// </summary>
        public HardwareConfiguration( de.dorsavel.cebra.toolAPI.Common.Folder f, de.dorsavel.types.Identifiable h ) : base( f, h ) { }
        /// <summary>
        /// addDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWDevice AddDevice(HWDeviceDescription dev)
        {
            // Any exception from building, sending or wrapping lands in the catch below, so the
            // caller sees null instead of an exception.
            try
            {
                // The selector's single colon matches the one parameter appended next;
                // AddSubDevice sends this same selector with a sub-device description instead.
                var cmd = createInstanceMethodCall( "addDevice:" );
                cmd.appendParameter( dev );
                call( cmd );
                // identifyDevice picks the wrapper class from the returned handle and returns null
                // when no device test matches, so even a completed call can yield null here.
                return identifyDevice( cmd.ResultRemoteObject );
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".AddDevice(): failed -> APIError: " + e );
            }
            // Reached only after a logged exception; callers get the same null as from an
            // unmatched device handle.
            return null;
        }
        /// <summary>
        /// addDevice:to:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWDevice AddDeviceToSystem(HWDeviceDescription dev,
                                                          HWSystem sys)
        {
            try
            {
                // Two keywords, two parameters, appended in keyword order: the device description
                // first, then the target system.
                var cmd = createInstanceMethodCall( "addDevice:to:" );
                cmd.appendParameter( dev );
                cmd.appendParameter( sys );
                call( cmd );
                // As in AddDevice, the concrete wrapper class is decided by identifyDevice, which
                // may return null.
                return identifyDevice( cmd.ResultRemoteObject );
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".AddDeviceToSystem(): failed -> APIError: " + e );
            }
            return null;
        }
        /// <summary>
        /// addDevice:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWSubDevice AddSubDevice(HWSubDeviceDescription dev)
        {
            try
            {
                // Same selector as AddDevice; only the argument's type differs, and the result is
                // always wrapped as HWSubDevice without going through identifyDevice.
                var cmd = createInstanceMethodCall("addDevice:");
                cmd.appendParameter(dev);
                call(cmd);
                // The sub-device wrapper gets this configuration as its parent and takes the
                // handle as returned.
                return new HWSubDevice( this, cmd.ResultRemoteObject );
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".AddSubDevice(): failed -> APIError: " + e);
            }
            return null;
        }
        /// <summary>
        /// addDevice:to:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWSubDevice AddSubDeviceToDevice(HWSubDeviceDescription devDes,
                                                          HWDevice            dev)
        {
            try
            {
                // Shares the addDevice:to: selector with AddDeviceToSystem and
                // AddSubDeviceToSystem; here the second argument is a device rather than a system.
                var cmd = createInstanceMethodCall("addDevice:to:");
                cmd.appendParameter(devDes);
                cmd.appendParameter(dev);
                call(cmd);
                // The result is wrapped as HWSubDevice with this configuration as parent, whatever
                // the remote side returned.
                return new HWSubDevice(this, cmd.ResultRemoteObject);
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".AddSubDeviceToDevice(): failed -> APIError: " + e);
            }
            return null;
        }
        /// <summary>
        /// addDevice:to:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWSubDevice AddSubDeviceToSystem(HWSubDeviceDescription dev,
                                                          HWSystem sys)
        {
            try
            {
                // Same selector and argument order as AddDeviceToSystem, with a sub-device
                // description as the first argument.
                var cmd = createInstanceMethodCall("addDevice:to:");
                cmd.appendParameter(dev);
                cmd.appendParameter(sys);
                call(cmd);
                // Wrapped the same way as in AddSubDevice, with no check of the handle's kind.
                return new HWSubDevice( this, cmd.ResultRemoteObject );
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".AddSubDeviceToSystem(): failed -> APIError: " + e);
            }
            return null;
        }
        /// <summary>
        /// getAllSystems
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWSystem[] GetAllSystems()
        {
            // Any failure, including the collection unpacking, is logged and yields null instead
            // of an empty array.
            try
            {
                var  cmd = createInstanceMethodCall("getAllSystems");
                call(cmd);
                // The result handle is a remote collection; OrderedCollection wraps it with this
                // object cast to ToolAPI, and getRemoteObjectsFromCollection yields its element
                // handles.
                OrderedCollection col = new OrderedCollection( (ToolAPI)this, cmd.ResultRemoteObject );
                de.dorsavel.types.Identifiable[] idents = getRemoteObjectsFromCollection( col );
                // One HWSystem per handle, in collection order and each parented to this
                // configuration; for example 2 handles give a 2-element array, and an empty
                // collection gives an empty array, so null only follows a failure.
                var wrapedItems = new HWSystem[idents.Length];
                for (int i = 0; i < idents.Length; ++i)
                    wrapedItems[i] = new HWSystem( this, idents[i] );
                return wrapedItems;
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".GetAllSystems(): failed -> APIError: " + e);
            }
            return null;
        }
        /// <summary>
        /// getAssignedExperimentEnvironment
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual ExperimentEnvironment GetAssignedExperimentEnvironment()
        {
            try
            {
                // This method wraps whatever handle comes back; whether an environment is assigned
                // at all is a separate remote query, HasAssignedExperimentEnvironment.
                var cmd = createInstanceMethodCall( "getAssignedExperimentEnvironment" );
                call( cmd );
                var helper = cmd.ResultRemoteObject;
                // Unlike the device and system wrappers, the environment is built with the
                // database from GetDataBase as its owner rather than with this configuration.
                return new ExperimentEnvironment( GetDataBase(), helper );
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".GetAssignedExperimentEnvironment(): failed -> APIError: " + e );
            }
            return null;
        }
        /// <summary>
        /// getSystem:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual HWSystem GetSystem(string aName)
        {
            try
            {
                // The name is appended as given, with no local check for null or empty.
                var cmd = createInstanceMethodCall("getSystem:");
                cmd.appendParameter(aName);
                call( cmd );
                // The handle is wrapped as HWSystem with this configuration as parent; nothing
                // here checks that a system of that name was found.
                return new HWSystem( this, cmd.ResultRemoteObject );
            } 
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".GetSystem(): failed -> APIError: " + e);
            }
            return null;
        }
        /// <summary>
        /// hasAssignedExperimentEnvironment
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        public virtual bool HasAssignedExperimentEnvironment()
        {
            try
            {
                var cmd = createInstanceMethodCall("hasAssignedExperimentEnvironment");
                call(cmd);
                // The remote boolean is returned directly; since a logged failure also yields
                // false, false alone does not tell "none assigned" from an error.
                return cmd.ResultBoolean;
            }
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".HasAssignedExperimentEnvironment(): failed -> APIError: " + e );
            }
            return false;
        }
        /// <summary>
        /// identify the exact class of the hardware device
        /// </summary>
        protected internal virtual HWDevice identifyDevice( de.dorsavel.types.Identifiable obj )
        {
            // Any exception from the type tests below is caught here, so this method never throws
            // to its callers.
            try
            {
                // Tests run in this order and the first that holds chooses the wrapper:
                // "WorkbaseDevice" gives HWWorkbaseDevice, "ProjectDevice" gives HWProjectDevice,
                // and "Device" gives a plain HWDevice. The general "Device" test comes last, so a
                // handle passing a narrower test gets the narrower class even if it would also
                // pass the general one.
                if (isXXX( obj, "WorkbaseDevice" ))
                    return new HWWorkbaseDevice( this, obj );
                else if (isXXX( obj, "ProjectDevice" ))
                    return new HWProjectDevice(this, obj);
                else if (isXXX( obj, "Device" ))
                    return new HWDevice(this, obj);
            }
            catch (System.Exception e)
            {
                // An exception from any test ends in the same null as an unmatched handle, after
                // being logged.
                logEntry( GetType().FullName + ".identifyDevice(): failed -> APIError: " + e );
            }
            // Returned when no test holds or one threw; AddDevice and AddDeviceToSystem pass this
            // null on unchanged.
            return null;
        }
        /// <summary>
        /// initialize the hardware
        /// </summary>
        public virtual bool InitializeHardware()
        {
            try
            {
                // Unlike the remove and set operations, the result is not read as a boolean.
                var cmd = createInstanceMethodCall("initializeHardware");
                call( cmd );
                var h = cmd.ResultRemoteObject;
                // True only means the call and the read of the result finished without an
                // exception; it carries no answer from the remote side.
                return true;
            } 
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".InitializeHardware(): failed -> APIError: " + e );
            }
            // False follows only a logged exception.
            return false;
        }
        /// <summary>
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.Component
        /// </summary>
        public override bool IsHardwareConfiguration()
        {
            // Answers the Component type query with true for instances of this class.
            return true;
        }
        /// <summary>
        /// removeDeviceOrSystem:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        /// <remarks>macro: @access public</remarks>
        public virtual bool RemoveDevice(HWDevice dev)
        {
            try
            {
                // All three remove methods send the same removeDeviceOrSystem: selector; they
                // differ only in the static type of the argument they accept.
                var cmd = createInstanceMethodCall("removeDeviceOrSystem:");
                cmd.appendParameter(dev);
                call(cmd);
                // The remote boolean is returned as is; false is also what a logged failure
                // produces.
                return cmd.ResultBoolean;
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".RemoveDevice(): failed -> APIError: " + e);
            }
            return false;
        }
        /// <summary>
        /// removeDeviceOrSystem:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        /// <remarks>macro: @access public</remarks>
        public virtual bool RemoveSubDevice(HWSubDevice dev)
        {
            try
            {
                // Same selector as RemoveDevice, here with a sub-device as the single argument.
                var cmd = createInstanceMethodCall("removeDeviceOrSystem:");
                cmd.appendParameter(dev);
                call(cmd);
                return cmd.ResultBoolean;
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".RemoveSubDevice(): failed -> APIError: " + e);
            }
            return false;
        }
        /// <summary>
        /// removeDeviceOrSystem:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        /// <remarks>macro: @access public</remarks>
        public virtual bool RemoveSystem(HWSystem sys)
        {
            try
            {
                // Same selector again, with a system as the argument; its boolean is returned the
                // same way.
                var cmd = createInstanceMethodCall("removeDeviceOrSystem:");
                cmd.appendParameter(sys);
                call(cmd);
                return cmd.ResultBoolean;
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".RemoveSystem(): failed -> APIError: " + e);
            }
            return false;
        }
        /// <summary>
        /// setExperimentEnvironment:
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        /// <remarks>macro: @access public</remarks>
        public virtual bool SetExperimentEnvironment(ExperimentEnvironment ee)
        {
            try
            {
                // The environment is appended as the single argument;
                // GetAssignedExperimentEnvironment can read the assignment back afterwards.
                var cmd = createInstanceMethodCall("setExperimentEnvironment:");
                cmd.appendParameter(ee);
                call(cmd);
                // False comes back both for a false remote answer and after a logged exception.
                return cmd.ResultBoolean;
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetExperimentEnvironment(..): failed -> APIError: " + e);
            }
            return false;
        }
    #region Explicit interface implementation for interface HardwareConfiguration_Dispatch
        /// <summary>
        /// addDevice:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.AddDevice(object dispatch_dev)
        {
            // The cast sits outside any try block: an argument of another type throws
            // InvalidCastException straight to the COM caller instead of being logged, while null
            // passes the cast and reaches AddDevice.
            HWDeviceDescription _dev_cast = ( HWDeviceDescription )dispatch_dev;
            var v_HWDevice = this.AddDevice( _dev_cast );
            return v_HWDevice;
        }
        /// <summary>
        /// addDevice:to:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.AddDeviceToSystem(object dispatch_dev,
                                                              object dispatch_sys)
        {
            // Both casts run before AddDeviceToSystem is entered, so a mismatched argument fails
            // here without a log entry.
            HWDeviceDescription _dev_cast = ( HWDeviceDescription )dispatch_dev;
            HWSystem            _sys_cast = ( HWSystem )dispatch_sys;
            var v_HWDevice = this.AddDeviceToSystem( _dev_cast, 
                                                                                                 _sys_cast );
            return v_HWDevice;
        }
        /// <summary>
        /// addDevice:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.AddSubDevice(object dispatch_dev)
        {
            // A plain HWDeviceDescription passed here fails the cast; sub-device descriptions are
            // routed only through this member.
            HWSubDeviceDescription _dev_cast = ( HWSubDeviceDescription )dispatch_dev;
            var v_HWSubDevice = this.AddSubDevice( _dev_cast );
            return v_HWSubDevice;
        }
        /// <summary>
        /// addDevice:to:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.AddSubDeviceToDevice(object dispatch_devDes,
                                                              object dispatch_dev)
        {
            // The first argument must be a sub-device description and the second an HWDevice,
            // which also accepts its subclasses such as HWProjectDevice.
            HWSubDeviceDescription  _devDes_cast = ( HWSubDeviceDescription )dispatch_devDes;
            HWDevice                _dev_cast = ( HWDevice )dispatch_dev;

            var v_HWSubDevice = this.AddSubDeviceToDevice( _devDes_cast, 
                                                                                                 _dev_cast );
            return v_HWSubDevice;
        }
        /// <summary>
        /// addDevice:to:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.AddSubDeviceToSystem(object dispatch_dev,
                                                              object dispatch_sys)
        {
            // Same unlogged cast behaviour as above; the system argument is checked only after the
            // description.
            HWSubDeviceDescription _dev_cast = ( HWSubDeviceDescription )dispatch_dev;
            HWSystem               _sys_cast = ( HWSystem )dispatch_sys;

            var v_HWSubDevice = this.AddSubDeviceToSystem( _dev_cast, 
                                                                                                 _sys_cast );
            return v_HWSubDevice;
        }
        /// <summary>
        /// getAllSystems
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSystem
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetAllSystems()
        {
            // Adapter.ToObject converts the typed array for COM; a null from a failed
            // GetAllSystems is passed into the conversion as is.
            var v_HWSystem = this.GetAllSystems();
            // SupportInterface OrderedCollection_ArrayAdapter
            return Adapter.ToObject<HWSystem>( v_HWSystem );
        }
        /// <summary>
        /// getAssignedExperimentEnvironment
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.ExperimentEnvironment
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetAssignedExperimentEnvironment()
        {
            // The wrapper or null is returned untyped as object.
            var v_ExperimentEnvironment = this.GetAssignedExperimentEnvironment();
            return v_ExperimentEnvironment;
        }
        /// <summary>
        /// getSystem:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSystem
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetSystem(string aName)
        {
            // Forwards the name unchanged and returns the HWSystem or null as object.
            var v_HWSystem = this.GetSystem(aName);
            return v_HWSystem;
        }
        /// <summary>
        /// removeDeviceOrSystem:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        bool HardwareConfiguration_Dispatch.RemoveDevice(object dispatch_dev)
        {
            // A sub-device or system passed here fails this cast unless its class derives from
            // HWDevice; the error reaches the caller unlogged.
            HWDevice _dev_cast = ( HWDevice )dispatch_dev;
            var v_boolean = this.RemoveDevice( _dev_cast );
            return v_boolean;
        }
        /// <summary>
        /// removeDeviceOrSystem:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        bool HardwareConfiguration_Dispatch.RemoveSubDevice(object dispatch_dev)
        {
            // Cast outside any try block, so a wrong argument type throws before RemoveSubDevice
            // runs.
            HWSubDevice _dev_cast = ( HWSubDevice )dispatch_dev;
            var v_boolean = this.RemoveSubDevice( _dev_cast );
            return v_boolean;
        }
        /// <summary>
        /// removeDeviceOrSystem:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        bool HardwareConfiguration_Dispatch.RemoveSystem(object dispatch_sys)
        {
            // Same cast rule for systems; RemoveSystem's boolean is returned unchanged.
            HWSystem _sys_cast = ( HWSystem )dispatch_sys;
            var v_boolean = this.RemoveSystem( _sys_cast );
            return v_boolean;
        }
        /// <summary>
        /// setExperimentEnvironment:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration_Dispatch
        /// </summary>
        bool HardwareConfiguration_Dispatch.SetExperimentEnvironment(object dispatch_ee)
        {
            // The environment cast throws on a wrong type before SetExperimentEnvironment can log
            // anything.
            ExperimentEnvironment _ee_cast = ( ExperimentEnvironment )dispatch_ee;
            var v_boolean = this.SetExperimentEnvironment( _ee_cast );
            return v_boolean;
        }
        #region Covariant result and parameter conversion interface TextSegmentUserIF_Dispatch
        /// <summary>
        /// addTextSegment:toViews:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// </summary>
        bool HardwareConfiguration_Dispatch.AddTextSegment(string textSegment,
                                                              object     views)
        {
            // The COM caller passes the views as a single object; Adapter.ToArray1Object turns it
            // into the string array AddTextSegment expects.
            string[] _views_cast = Adapter.ToArray1Object<string>( views ); // support cast
            var v_boolean = this.AddTextSegment( textSegment,
                                        _views_cast );
            return v_boolean;
        }
        /// <summary>
        /// edit
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.TextSegment
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.Edit()
        {
            // Edit comes from the base component; its TextSegment result is returned as object.
            var v_TextSegment = this.Edit();
            return v_TextSegment;
        }
        /// <summary>
        /// editInFront
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.TextSegment
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.EditInFront()
        {
            // Likewise for EditInFront, which is inherited and returned untyped.
            var v_TextSegment = this.EditInFront();
            return v_TextSegment;
        }
        /// <summary>
        /// getTextSegments
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// Return Type: string
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetTextSegments()
        {
            // The inherited segment strings are converted with Adapter.ToObject before crossing to
            // COM.
            var v_TextSegment = this.GetTextSegments();
            // SupportInterface OrderedCollection_ArrayAdapter
            return Adapter.ToObject<string>( v_TextSegment );
        }
        /// <summary>
        /// getViewsForTextSegment:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// Return Type: string
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.TextSegmentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetViewsForTextSegment(string textSegment)
        {
            // Same conversion for the views belonging to one named segment.
            var v_TextSegment = this.GetViewsForTextSegment( textSegment );
            // SupportInterface OrderedCollection_ArrayAdapter
            return Adapter.ToObject<string>( v_TextSegment );
        }
        #endregion
        #region Covariant result and parameter conversion interface DataBasePersistentUserIF_Dispatch
        /// <summary>
        /// copy:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.DataBaseItem
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.Copy(string name)
        {
            // Copy is inherited; the new DataBaseItem is returned as object.
            var v_DataBaseItem = this.Copy( name );
            return v_DataBaseItem;
        }
        /// <summary>
        /// copy:toFolder:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.DataBaseItem
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.CopyToFolder(string name,
                                                              object dispatch_folder)
        {
            // The folder cast runs outside any try block, so a wrong type throws to the caller
            // before CopyToFolder starts.
            de.dorsavel.cebra.toolAPI.Common.Folder _folder_cast = ( de.dorsavel.cebra.toolAPI.Common.Folder )dispatch_folder;
            var v_DataBaseItem = this.CopyToFolder( name, 
                                                                                                _folder_cast );
            return v_DataBaseItem;
        }
        /// <summary>
        /// getAllReferecedDataBaseItems
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.DataBaseItem
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetAllReferecedDataBaseItems()
        {
            // The inherited item array is converted with DataBaseItem as the element type.
            var v_DataBaseItem = this.GetAllReferecedDataBaseItems();
            // SupportInterface OrderedCollection_ArrayAdapter
            return Adapter.ToObject<de.dorsavel.cebra.toolAPI.Common.DataBaseItem>( v_DataBaseItem );
        }
        /// <summary>
        /// getParentFolder
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.Folder
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetParentFolder()
        {
            // The inherited parent Folder is returned untyped.
            var v_Folder = this.GetParentFolder();
            return v_Folder;
        }
        /// <summary>
        /// getType
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// Return Type: string
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// </summary>
        string HardwareConfiguration_Dispatch.GetType()
        {
            // The interface's GetType is answered with GetComponentType; an explicit
            // implementation keeps it from clashing with System.Object.GetType, which a public
            // parameterless GetType would hide.
            var v_string = this.GetComponentType();
            return v_string;
        }
        /// <summary>
        /// move:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBasePersistentUserIF_Dispatch
        /// </summary>
        bool HardwareConfiguration_Dispatch.Move(object dispatch_folder)
        {
            // Same unlogged cast behaviour as the other folder argument; Move's boolean is
            // returned unchanged.
            de.dorsavel.cebra.toolAPI.Common.Folder _folder_cast = ( de.dorsavel.cebra.toolAPI.Common.Folder )dispatch_folder;
            var v_boolean = this.Move( _folder_cast );
            return v_boolean;
        }
        #endregion // Covariant result and parameter conversion interface DataBasePersistentUserIF_Dispatch
        #region Covariant result and parameter conversion interface DataBaseUserIF_Dispatch
        /// <summary>
        /// getDataBase
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.DataBaseUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.DataBase
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Common.DataBaseUserIF_Dispatch
        /// </summary>
        object HardwareConfiguration_Dispatch.GetDataBase()
        {
            // Exposes the inherited GetDataBase result as object for DataBaseUserIF_Dispatch.
            var v_DataBase = this.GetDataBase();
            return v_DataBase;
        }
        #endregion // Covariant result and parameter conversion interface DataBaseUserIF_Dispatch
    #endregion
 }
}
