/*
 * Exposes one module of a remote ASAP2 description as a COM-visible proxy whose methods forward to
 * a remote object through a socket call layer. Each public method builds an InstanceMethodCall for
 * a keyword selector and appends any arguments. It sends the call through the inherited call
 * method, then turns the returned remote reference, string or collection into local wrapper
 * objects. Collections come back as an OrderedCollection proxy, which is flattened into a string
 * array or into Identifiable handles that are then wrapped one by one. Every public method in the
 * convenience region catches any exception, logs it with the method name and returns null. The
 * explicit Asap2Module_Dispatch members delegate to those methods and pass array results through
 * Adapter.ToObject.
 */
using System;
using System.Security;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object through the interfaces it implements, such as Asap2Module_Dispatch, under the GUID
    /// and ProgId given here.
    /// </summary>
    [Guid("AB9F078E-AABA-46C0-9869-2B35CDE28243")]
    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("Inca.Asap2Module")]
    [ComVisible(true)]
    public class Asap2Module : Asap2Element, Asap2Module_Dispatch
    {
    
        #region Constructor
    
        /// <summary>
        /// Builds a module proxy for an experiment device by passing the device's Sender and the
        /// remote handle to the base element, so later calls use the same Sender as the device. A
        /// null expDevice throws NullReferenceException when Sender is read.
        /// </summary>
        public Asap2Module (de.dorsavel.cebra.toolAPI.Common.ExperimentDevice expDevice, de.dorsavel.types.Identifiable handle) : base(expDevice.Sender, handle)
        {
        }
    
        /// <summary>
        /// Same as the device constructor, but the Sender comes from the owning project, so the
        /// module and the project share it.
        /// </summary>
        public Asap2Module(Asap2Project project, de.dorsavel.types.Identifiable handle) : base(project.Sender, handle)
        {
    
        }
    
        #endregion
    
        #region Method Call Convenience Methods

        /// <summary>
        /// Asks the remote module to create a conversion method and wraps the reference it returns.
        /// It returns null, after logging, when building, sending or wrapping the call throws.
        /// </summary>
        public virtual Asap2CompuMethod CreateCompuMethod(string formulaType, string formulaName) {
            try {
                // The selector has two keyword parts, and two parameters are appended below, one
                // for each part.
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("createCompuMethod:forType:");
                // The name is appended before the type, the reverse of this method's signature, so
                // the appended order follows the selector keywords. Swapping these two lines
                // changes which value the remote side receives in each position.
                call.appendParameter(formulaName);
                call.appendParameter(formulaType);
                // this.call sends the prepared call, and result properties such as
                // ResultRemoteObject are read only after it has returned.
                this.call(call);
                de.dorsavel.types.Identifiable crmRef = call.ResultRemoteObject;
                // The result goes through Asap2CompuMethod.factory rather than a constructor,
                // unlike the characteristic, measurement, function and group wrappers in this
                // class. GetCompuMethod and GetAllCompuMethods do the same.
                return Asap2CompuMethod.factory(this, crmRef);
            } catch (Exception ex) {
                // The log text names formulaName but not formulaType, and the exception text is
                // appended to it.
                this.logEntry(this.GetType().FullName + ".CreateCompuMethod(" + formulaName + "): failed -> APIError" + ex);
            }
            // Reached only when an exception was caught and logged above.
            return null;
        }
		
        /// <summary>
        /// Returns the formula type names that the remote side reports, read out of the remote
        /// collection as a string array.
        /// </summary>
        public virtual string[] GetAllAvailableCompuMethodTypes() {
            try {
                // No parameters are appended, because the selector has no keyword colon.
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("allAvailableCompuMethodTypes");
                this.call(call);
                // The result reference is wrapped in an OrderedCollection proxy bound to this
                // module, and getStringsFromCollection reads its elements as strings.
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                return this.getStringsFromCollection(sic);
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllAvailableCompuMethodTypes(): failed -> APIError" + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Lists characteristics by flattening the remote collection into Identifiable handles and
        /// wrapping each handle in a new Asap2Characteristic owned by this module. An empty remote
        /// collection gives an empty array, while null means an exception was logged, so callers
        /// can tell the two apart.
        /// </summary>
        public virtual Asap2Characteristic[] GetAllCharacteristics() {
            try {
                // The selector asks for characteristic labels, yet the elements are treated as
                // remote handles and wrapped, not read as strings.
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("allCharacteristicLabels");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                // The result array is sized from the handle count, so each index maps one handle
                // to one wrapper in the same order.
                Asap2Characteristic[] returns = new Asap2Characteristic[ObjCrmRefs.Length];
                
                // If any wrapper constructor throws, the whole method falls into the catch and the
                // partly filled array is discarded.
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Characteristic(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllCharacteristics(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Follows the same collection-to-wrapper path as GetAllCharacteristics, but each element
        /// is produced by Asap2CompuMethod.factory.
        /// </summary>
        public virtual Asap2CompuMethod[] GetAllCompuMethods() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getAllCompuMethods");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2CompuMethod[] returns = new Asap2CompuMethod[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = Asap2CompuMethod.factory(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllCompuMethod(): failed -> APIError" + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Sends aType as the single argument of allElementNamesOfType: and returns the names that
        /// come back, read as strings.
        /// </summary>
        public virtual string[] GetAllElementNamesOfType(string aType)
        {
            try
            {
                // The trailing colon marks the one argument that aType fills.
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("allElementNamesOfType:");
                call.appendParameter(aType);
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                return this.getStringsFromCollection(sic);
            }
            catch (Exception ex)
            {
                this.logEntry(this.GetType().FullName + ".GetAllElementNamesOfType(" + aType + "): failed -> APIError" + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Wraps each handle from the remote functions collection as an Asap2Function, in the order
        /// the collection yields them.
        /// </summary>
        public virtual Asap2Function[] GetAllFunctions() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("functions");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2Function[] returns = new Asap2Function[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Function(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllFunctions(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// This is the group counterpart of GetAllFunctions, and GetAllRootGroups differs from it
        /// only in the selector it sends.
        /// </summary>
        public virtual Asap2Group[] GetAllGroups() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("groups");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2Group[] returns = new Asap2Group[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Group(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllGroups(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Wraps each handle from the remote measurement collection as an Asap2Measurement, in the
        /// order the collection yields them.
        /// </summary>
        public virtual Asap2Measurement[] GetAllMeasurements() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("allMeasurementLabels");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2Measurement[] returns = new Asap2Measurement[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Measurement(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllMeasurements(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Identical to GetAllFunctions apart from the selector, so the two results share a wrapper
        /// type and cannot be told apart by type.
        /// </summary>
        public virtual Asap2Function[] GetAllRootFunctions() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("rootFunctions");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2Function[] returns = new Asap2Function[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Function(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllRootFunctions(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Only the selector differs from GetAllGroups.
        /// </summary>
        public virtual Asap2Group[] GetAllRootGroups() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("rootGroups");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2Group[] returns = new Asap2Group[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Group(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllRootGroups(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Any filtering happens on the remote side; this method only wraps the handles it gets
        /// back.
        /// </summary>
        public virtual Asap2Characteristic[] GetAllUnreferencedCharacteristics() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("allCharacteristicLabelsNotReferencedByFunctions");
                this.call(call);
                OrderedCollection sic = new OrderedCollection(this, call.ResultRemoteObject);
                de.dorsavel.types.Identifiable[] ObjCrmRefs = this.getRemoteObjectsFromCollection(sic);
                Asap2Characteristic[] returns = new Asap2Characteristic[ObjCrmRefs.Length];
                
                for(int i = 0; i < ObjCrmRefs.Length; i++) {
                     returns[i] = new Asap2Characteristic(this, ObjCrmRefs[i]);
                }
                return returns;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetAllUnreferencedCharacteristics(): failed -> API Error: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Looks up an axis point by name and wraps it as an Asap2Characteristic, the same wrapper
        /// type that GetCharacteristicNamed returns, so the result type alone does not tell the two
        /// apart.
        /// </summary>
        public virtual Asap2Characteristic GetAxisPointNamed(string aName)
        {
            try
            {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getAxisPointNamed:");
                call.appendParameter(aName);
                this.call(call);
                de.dorsavel.types.Identifiable crmRef = call.ResultRemoteObject;
                return new Asap2Characteristic(this, crmRef);
            }
            catch (Exception ex)
            {
                this.logEntry(this.GetType().FullName + ".GetAxisPointNamed(" + aName + "): failed -> APIError" + ex);
            }
            return null;
        }
		
        /// <summary>
        /// The name is the only parameter of getCharacteristicNamed:. A new wrapper is built on
        /// every call, so two lookups of the same name give two distinct C# objects.
        /// </summary>
        public virtual Asap2Characteristic GetCharacteristicNamed(string aName)
        {
            try
            {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getCharacteristicNamed:");
                call.appendParameter(aName);
                this.call(call);
                de.dorsavel.types.Identifiable crmRef = call.ResultRemoteObject;
                return new Asap2Characteristic(this, crmRef);

            }
            catch (Exception ex)
            {
                this.logEntry(this.GetType().FullName + ".GetCharacteristicNamed(" + aName + "): failed -> APIError" + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Fetches one conversion method by name through the factory, matching how
        /// CreateCompuMethod and GetAllCompuMethods build their results.
        /// </summary>
        public virtual Asap2CompuMethod GetCompuMethod(string formulaName) {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getCompuMethod:");
                call.appendParameter(formulaName);
                this.call(call);
                de.dorsavel.types.Identifiable crmRef = call.ResultRemoteObject;
                return Asap2CompuMethod.factory(this, crmRef);
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetCompuMethod(" + formulaName + "): failed -> APIError" + ex);
            }
            return null;
        }
		
        /// <summary>
        /// Reads the result as a string instead of a remote reference, so no wrapper is built. A
        /// logged exception also yields null.
        /// </summary>
        public virtual string GetDescriptionFileName() {
            try {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getDescriptionFileName");
                this.call(call);
                // ResultString is read only after call has run, and it is the value returned on
                // success.
                return call.ResultString;
            } catch (Exception ex) {
                this.logEntry(this.GetType().FullName + ".GetDescriptionFileName(): failed. -> APIError: " + ex);
            }
            return null;
        }
		
        /// <summary>
        /// This is the measurement counterpart of GetCharacteristicNamed, and it wraps the result
        /// as an Asap2Measurement.
        /// </summary>
        public virtual Asap2Measurement GetMeasurementNamed(string aName)
        {
            try
            {
                de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getMeasurementNamed:");
                call.appendParameter(aName);
                this.call(call);
                de.dorsavel.types.Identifiable crmRef = call.ResultRemoteObject;
                return new Asap2Measurement(this, crmRef);
            }
            catch (Exception ex)
            {
                this.logEntry(this.GetType().FullName + ".GetMeasurementNamed(" + aName + "): failed -> APIError" + ex);
            }
            return null;
        }
        
        #endregion

        #region Asap2Module_Dispatch Members

        /// <summary>
        /// Wraps RMO call CreateCompuMethod
        /// </summary>
        object Asap2Module_Dispatch.CreateCompuMethod(string formulaType, string formulaName)
        {
            // The typed wrapper is returned unchanged as object. Any failure has already been
            // logged by CreateCompuMethod, which then hands back null.
            return this.CreateCompuMethod(formulaType, formulaName);
        }

        /// <summary>
        /// Wraps RMO call GetAllAvailableCompuMethodTypes
        /// </summary>
        object Asap2Module_Dispatch.GetAllAvailableCompuMethodTypes()
        {
            // Array results pass through Adapter.ToObject with their element type before reaching
            // the dispatch caller. The single-object members below return their wrapper directly.
            return Adapter.ToObject<string>(this.GetAllAvailableCompuMethodTypes());
        }

        /// <summary>
        /// Wraps RMO call GetAllCharacteristics
        /// </summary>
        object Asap2Module_Dispatch.GetAllCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>(this.GetAllCharacteristics());
        }

        /// <summary>
        /// Wraps RMO call GetAllCompuMethods
        /// </summary>
        object Asap2Module_Dispatch.GetAllCompuMethods()
        {
            return Adapter.ToObject<Asap2CompuMethod>(this.GetAllCompuMethods());
        }

        /// <summary>
        /// Wraps RMO call GetAllElementNamesOfType
        /// </summary>
        object Asap2Module_Dispatch.GetAllElementNamesOfType(string aType)
        {
            return Adapter.ToObject<string>(this.GetAllElementNamesOfType(aType));
        }

        /// <summary>
        /// Wraps RMO call GetAllFunctions
        /// </summary>
        object Asap2Module_Dispatch.GetAllFunctions()
        {
            return Adapter.ToObject<Asap2Function>(this.GetAllFunctions());
        }

        /// <summary>
        /// Wraps RMO call GetAllGroups
        /// </summary>
        object Asap2Module_Dispatch.GetAllGroups()
        {
            return Adapter.ToObject<Asap2Group>(this.GetAllGroups());
        }

        /// <summary>
        /// Wraps RMO call GetAllMeasurements
        /// </summary>
        object Asap2Module_Dispatch.GetAllMeasurements()
        {
            return Adapter.ToObject<Asap2Measurement>(this.GetAllMeasurements());
        }

        /// <summary>
        /// Wraps RMO call GetAllRootFunctions
        /// </summary>
        object Asap2Module_Dispatch.GetAllRootFunctions()
        {
            return Adapter.ToObject<Asap2Function>(this.GetAllRootFunctions());
        }

        /// <summary>
        /// Wraps RMO call GetAllRootGroups
        /// </summary>
        object Asap2Module_Dispatch.GetAllRootGroups()
        {
            return Adapter.ToObject<Asap2Group>(this.GetAllRootGroups());
        }

        /// <summary>
        /// Wraps RMO call GetAllUnreferencedCharacteristics
        /// </summary>
        object Asap2Module_Dispatch.GetAllUnreferencedCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>(this.GetAllUnreferencedCharacteristics());
        }

        /// <summary>
        /// Wraps RMO call GetAxisPointNamed
        /// </summary>
        object Asap2Module_Dispatch.GetAxisPointNamed(string aName)
        {
            // Single results need no conversion and are returned as they come from
            // GetAxisPointNamed, including null after a failure.
            return this.GetAxisPointNamed(aName);
        }

        /// <summary>
        /// Wraps RMO call GetCharacteristicNamed
        /// </summary>
        object Asap2Module_Dispatch.GetCharacteristicNamed(string aName)
        {
            return this.GetCharacteristicNamed(aName);
        }

        /// <summary>
        /// Wraps RMO call GetCompuMethod
        /// </summary>
        object Asap2Module_Dispatch.GetCompuMethod(string formulaName)
        {
            return this.GetCompuMethod(formulaName);
        }

        /// <summary>
        /// Wraps RMO call GetMeasurementNamed
        /// </summary>
        object Asap2Module_Dispatch.GetMeasurementNamed(string aName)
        {
            return this.GetMeasurementNamed(aName);
        }

        #endregion
    }
}
