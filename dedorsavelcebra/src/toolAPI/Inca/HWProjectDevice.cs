namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// Ccom class HWProjectDevice
    /// </summary>
    [System.Runtime.InteropServices.Guid("8A29461D-4A08-45BA-8DDB-5F56B572836A")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ProgId("Inca.HWProjectDevice")]
    public class HWProjectDevice : HWDevice, HWProjectDevice_Dispatch
    {
        /// <summary>
        /// identifyDevice builds this wrapper when its ProjectDevice check matches, passing the
        /// owning HardwareConfiguration.
        /// </summary>
        public HWProjectDevice( HardwareConfiguration hwk, de.dorsavel.types.Identifiable h ) : base( hwk, h )
        {}
        /// <summary>
        /// Code holding a plain HWDevice can use this override to detect a project device before
        /// calling SetProject or CanBeUsedWithProject.
        /// </summary>
        public override bool IsProjectDevice()
        {
            return true;
        }
        public virtual bool SetProject(Asap2Project prj)
        {
            try
            {
                // True means only that call() returned without an exception. The tool's result is
                // not used to decide success, and any exception is logged and gives false.
                var cmd = createInstanceMethodCall("setProject:");
                cmd.appendParameter(prj);
                call( cmd );
                var h = cmd.ResultRemoteObject;
                return true;
            } 
            catch (System.Exception e)
            {
                logEntry( GetType().FullName + ".setProject(): failed -> APIError: " + e );
            }
            return false;
        }
        public virtual bool CanBeUsedWithProject(Asap2Project prj)
        {
            try
            {
                // This returns the tool's answer, but a failed call also gives false. A false
                // result alone therefore cannot separate an unsuitable project from an error, and
                // the log tells them apart.
                var cmd = createInstanceMethodCall("canBeUsedWithProject:");
                cmd.appendParameter(prj);
                call(cmd);
                return cmd.ResultBoolean;
            }
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".CanBeUsedWithProject(): failed -> APIError: " + e);
            }
            return false;
        }
    #region Explicit interface implementation for interface HWProjectDevice_Dispatch
        /// <summary>
        /// setProject:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        bool HWProjectDevice_Dispatch.SetProject(object dispatch_prj)
        {
            // The cast runs outside any try, so a COM caller passing something other than an
            // Asap2Project gets InvalidCastException rather than false.
            Asap2Project _prj_cast = ( Asap2Project )dispatch_prj;
            var v_boolean = this.SetProject(_prj_cast);
            return v_boolean;
        }
        /// <summary>
        /// canBeUsedWithProject:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// Return Type: boolean
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        bool HWProjectDevice_Dispatch.CanBeUsedWithProject(object dispatch_prj)
        {
            Asap2Project _prj_cast = ( Asap2Project )dispatch_prj;
            var v_boolean = this.CanBeUsedWithProject(_prj_cast);
            return v_boolean;
        }
        /// <summary>
        /// getAllSubDevices
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDevice_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        object HWProjectDevice_Dispatch.GetAllSubDevices()
        {
            // The HWDevice_Dispatch members are re-exposed through this interface and delegate to
            // the inherited HWDevice methods. A null array after a failure is passed to the
            // adapter as is.
            var v_HWSubDevice = this.GetAllSubDevices();
            // SupportInterface OrderedCollection_ArrayAdapter
            return Adapter.ToObject<HWSubDevice>( v_HWSubDevice );
        }
        /// <summary>
        /// getDeviceDescription
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDevice_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWDeviceDescription
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        object HWProjectDevice_Dispatch.GetDeviceDescription()
        {
            var v_HWDeviceDescription = this.GetDeviceDescription();
            return v_HWDeviceDescription;
        }
        /// <summary>
        /// getParentSystem
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDevice_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSystem
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        object HWProjectDevice_Dispatch.GetParentSystem()
        {
            var v_HWSystem = this.GetParentSystem();
            return v_HWSystem;
        }
        /// <summary>
        /// getSubDevice:
        /// Defined on interface de.dorsavel.cebra.toolAPI.Inca.HWDevice_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Inca.HWSubDevice
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        object HWProjectDevice_Dispatch.GetSubDevice(string aName)
        {
            var v_HWSubDevice = this.GetSubDevice(aName);
            return v_HWSubDevice;
        }
        #region Covariant result and parameter conversion interface PersistentItemUserIF_Dispatch
        /// <summary>
        /// getDataBase
        /// Defined on interface de.dorsavel.cebra.toolAPI.Common.PersistentItemUserIF_Dispatch
        /// Return Type: de.dorsavel.cebra.toolAPI.Common.DataBase
        /// Inherited from interface de.dorsavel.cebra.toolAPI.Inca.HWProjectDevice_Dispatch
        /// </summary>
        object HWProjectDevice_Dispatch.GetDataBase()
        {
            var v_DataBase = this.GetDataBase();
            return v_DataBase;
        }
        #endregion // Covariant result and parameter conversion interface PersistentItemUserIF_Dispatch
    #endregion
 }
}
