using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// Encapsulates an ASAP2 group
    /// </summary>
    [GuidAttribute("518DFFCB-B157-401D-82E5-AA395F649DA1"),
    ProgId("Inca.Asap2Group"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class Asap2Group : Asap2Grouping, Asap2Group_Dispatch
    {
        /// <summary>
        /// Creates a new Asap2Group representing the remote ASAP2 group
        /// identified by handle.
        /// </summary>
        /// <param name="asap2">The Asap2Element where the ASAP2 group
        ///        lives in.</param>
        /// <param name="handle">The communication handle identifying the
        ///        ASAP2 group of the remote application.</param>
        public Asap2Group(Asap2Element asap2, Identifiable handle)
            : base(asap2, handle)
        {
        }

        /// <summary>
        /// Gets all the measurements that are referenced in this ASAP2 group.
        /// </summary>
        /// <returns> array of Asap2Measurements.</returns>
        public virtual Asap2Measurement[] GetAllReferencedMeasurements()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall(
                    "referencedMeasurements");
                call(imc);
                // ResultRemoteObject is read only after call(imc) has run. The collection is
                // wrapped with this group as its owning element.
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles = getRemoteObjectsFromCollection(
                                                                collection);
                Asap2Measurement[] measurements =
                                            new Asap2Measurement[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    // Each handle maps to the element at the same index, so the handle order is
                    // kept. Every measurement is built with this group as its owner.
                    measurements[i] = new Asap2Measurement(this, handles[i]);
                }
                return measurements;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllReferencedMeasurements(): failed -> API Error: " + e);
            }
            // Null means the remote query failed. A group with no referenced measurements yields a
            // zero-length array instead.
            return null;
        }

        /// <summary>
        /// Gets all the ASAP2 functions this ASAP2 group is composed of.
        /// </summary>
        /// <returns> array of Asap2Functions</returns>
        public virtual Asap2Function[] GetAllSubFunctions()
        {
            try
            {
                InstanceMethodCall imc =
                    createInstanceMethodCall("subFunctions");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles =
                    getRemoteObjectsFromCollection(collection);
                Asap2Function[] functions =
                                            new Asap2Function[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    functions[i] = new Asap2Function(this, handles[i]);
                }
                return functions;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllSubFunctions(): failed -> API Error: " + e);
            }
            // Null on failure; an empty array when the group has no sub functions.
            return null;
        }

        /// <summary>
        /// Gets the ASAP2 groups nested in this group. Returns null on failure, and a zero-length
        /// array when there are none.
        /// </summary>
        public virtual Asap2Group[] GetAllSubGroups()
        {
            try
            {
                InstanceMethodCall imc =
                    createInstanceMethodCall("subGroups");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles =
                    getRemoteObjectsFromCollection(collection);
                Asap2Group[] groups =
                                            new Asap2Group[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    // Sub groups are built as Asap2Group with this group as owner, so each exposes
                    // the same queries again.
                    groups[i] = new Asap2Group(this, handles[i]);
                }
                return groups;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllSubGroups(): failed -> API Error: " + e);
            }
            // Null on failure, as in the other collection getters of this class.
            return null;
        }

        #region dispatch interface
        /* - - - - - - - - - - -  D i s p a t c h   - - - - - - - - - - - - -*/
        object Asap2Group_Dispatch.GetAllReferencedMeasurements()
        {
            // The dispatch members return object, so each typed array goes through
            // Adapter.ToObject before it reaches COM.
            return Adapter.ToObject<Asap2Measurement>
                    (this.GetAllReferencedMeasurements());
        }

        object Asap2Group_Dispatch.GetAllSubFunctions()
        {
            return Adapter.ToObject<Asap2Function>(this.GetAllSubFunctions());
        }

        object Asap2Group_Dispatch.GetAllSubGroups()
        {
            return Adapter.ToObject<Asap2Group>(this.GetAllSubGroups());
        }

        /// <summary>
        /// GetAllCharacteristics and the members below are inherited from Asap2Grouping. They are
        /// implemented again here because Asap2Group_Dispatch declares them, and an explicit
        /// implementation must sit on this class.
        /// </summary>
        object Asap2Group_Dispatch.GetAllCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>
                (this.GetAllCharacteristics());
        }

        object Asap2Group_Dispatch.GetAllDefinedCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>
                (this.GetAllDefinedCharacteristics());
        }

        object Asap2Group_Dispatch.GetAllLabels()
        {
            return Adapter.ToObject<Asap2Label>(this.GetAllLabels());
        }

        object Asap2Group_Dispatch.GetAllMeasurements()
        {
            return Adapter.ToObject<Asap2Measurement>(this.GetAllMeasurements());
        }

        object Asap2Group_Dispatch.GetAllReferencedCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>
                (this.GetAllReferencedCharacteristics());
        }
        #endregion
    }

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through the interfaces it implements. The GUID and ProgId identify the
    /// registered class, and changing them breaks existing registrations.
    /// </summary>
    [GuidAttribute("2D59BD39-DE66-4D11-8755-7F825FC1D798"),
    ProgId("Inca.Asap2Grouping"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class Asap2Grouping : Asap2Element, Asap2Grouping_Dispatch
    {
        /// <summary>
        /// Creates a new Asap2Grouping representing the remote group
        /// identified by handle.
        /// </summary>
        /// <param name="asap2">The Asap2Element where the group lives in.</param>
        /// <param name="handle">The communication handle identifying the
        ///        group of the remote application.</param>
        public Asap2Grouping(Asap2Element asap2, Identifiable handle)
            : base(asap2, handle)
        {
        }

        /// <summary>
        /// Gets all the characteristics that are defined or referenced in
        /// this ASAP2 group. These are the characteristics that are corporate
        /// members of the receivers group.
        /// </summary>
        /// <returns> array of Asap2Characteristics.</returns>
        public virtual Asap2Characteristic[] GetAllCharacteristics()
        {
            try
            {
                // The remote selector is "allCharacteristicLabels", so both defined and referenced
                // characteristics come back.
                InstanceMethodCall imc = createInstanceMethodCall(
                    "allCharacteristicLabels");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles = getRemoteObjectsFromCollection(
                                                                    collection);
                Asap2Characteristic[] characteristics =
                    new Asap2Characteristic[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    characteristics[i] = new Asap2Characteristic(this,
                                                                handles[i]);
                }
                return characteristics;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllCharacteristics(): failed -> API Error: " + e);
            }
            // Null on failure; a zero-length array when the group holds no characteristics.
            return null;
        }

        /// <summary>
        /// Gets all the characteristics that are defined in
        /// this ASAP2 group.
        /// </summary>
        /// <returns> array of Asap2Characteristics.</returns>
        public virtual Asap2Characteristic[] GetAllDefinedCharacteristics()
        {
            try
            {
                // "definedCharacteristics" excludes the referenced ones;
                // GetAllReferencedCharacteristics covers those separately.
                InstanceMethodCall imc = createInstanceMethodCall(
                    "definedCharacteristics");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                    imc.ResultRemoteObject);
                Identifiable[] handles = getRemoteObjectsFromCollection(
                    collection);
                Asap2Characteristic[] characteristics =
                    new Asap2Characteristic[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    characteristics[i] = new Asap2Characteristic(this,
                        handles[i]);
                }
                return characteristics;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllDefinedCharacteristics(): failed -> API Error: " + e);
            }
            return null;
        }

        /// <summary>
        /// Gets all the Asap2Labels that are defined or references in / in
        /// context of this ASAP2 data group. These are the labels that are
        /// corporate members of the receivers set.
        /// </summary>
        /// <returns>An array of ASAP2 Asap2Labels</returns>
        public virtual Asap2Label[] GetAllLabels()
        {
            try
            {
                InstanceMethodCall imc =
                                    createInstanceMethodCall("allLabels");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles = getRemoteObjectsFromCollection(collection);
                // Capacity 10 is only an initial size; the list grows when more labels are kept.
                ArrayList arr = ArrayList.Synchronized(new ArrayList(10));

                for (int i = 0; i < handles.Length; i++)
                {
                    // factory returns null for an item that is neither a measurement nor a
                    // characteristic, and also when its kind check fails. Those items are skipped,
                    // so five handles with one such item give four labels.
                    Asap2Label label = Asap2Label.factory(this, handles[i]);
                    if (label != null)
                    {
                        arr.Add(label);
                    }
                }

                // Sized from the kept labels, not from handles, so the returned array never holds
                // null slots.
                Asap2Label[] labels = new Asap2Label[arr.Count];
                arr.CopyTo(labels);
                return labels;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllLabels(): failed -> API Error: " + e);
            }
            // Null on failure; a zero-length array when nothing could be classified.
            return null;
        }

        /// <summary>
        /// Gets all the ASAP2 Asap2Measurements that are defined or referenced in / in
        /// context of this ASAP2 data group. These are the measurements that are
        /// corporate members of the receivers set.
        /// </summary>
        /// <returns>An array of ASAP2 Asap2Measurements</returns>
        public virtual Asap2Measurement[] GetAllMeasurements()
        {
            try
            {
                // The remote selector is "allMeasurementLabels", so both defined and referenced
                // measurements come back.
                InstanceMethodCall imc = createInstanceMethodCall(
                    "allMeasurementLabels");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles = getRemoteObjectsFromCollection(
                                                                    collection);
                Asap2Measurement[] measurements =
                                        new Asap2Measurement[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    measurements[i] = new Asap2Measurement(this, handles[i]);
                }
                return measurements;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllMeasurements(): failed -> API Error: " + e);
            }
            // Null on failure; a zero-length array when the group holds no measurements.
            return null;
        }

        /// <summary>
        /// Gets all the characteristics that are referenced in
        /// this ASAP2 group. These are the characteristics that are corporate
        /// members of the receivers group.
        /// </summary>
        /// <returns> array of Asap2Characteristics.</returns>
        public virtual Asap2Characteristic[] GetAllReferencedCharacteristics()
        {
            try
            {
                // "referencedCharacteristics" excludes the defined ones.
                InstanceMethodCall imc = createInstanceMethodCall(
                    "referencedCharacteristics");
                call(imc);
                OrderedCollection collection = new OrderedCollection(this,
                                                        imc.ResultRemoteObject);
                Identifiable[] handles = getRemoteObjectsFromCollection(
                                                                    collection);
                Asap2Characteristic[] characteristics =
                    new Asap2Characteristic[handles.Length];
                for (int i = 0; i < handles.Length; i++)
                {
                    characteristics[i] = new Asap2Characteristic(this,
                                                                handles[i]);
                }
                return characteristics;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                            ".GetAllReferencedCharacteristics(): failed -> API Error: " + e);
            }
            // Null on failure; a zero-length array when nothing is referenced.
            return null;
        }

        /// <summary>
        /// Checks if the receiver is a root group
        /// </summary>
        /// <returns> true if the receiver is a root group, false if its a sub group.</returns>
        public virtual bool IsRoot()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("isRoot");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".IsRoot(): failed -> APIError" +
                         e);
            }
            // False covers both a sub group and a failed query.
            return false;
        }
        #region dispatch interface
        /* - - - - - - - - - - -  D i s p a t c h   - - - - - - - - - - - - -*/
        object Asap2Grouping_Dispatch.GetAllCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>
                    (this.GetAllCharacteristics());
        }

        object Asap2Grouping_Dispatch.GetAllDefinedCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>
                    (this.GetAllDefinedCharacteristics());
        }

        object Asap2Grouping_Dispatch.GetAllLabels()
        {
            return Adapter.ToObject<Asap2Label>(this.GetAllLabels());
        }

        object Asap2Grouping_Dispatch.GetAllMeasurements()
        {
            return Adapter.ToObject<Asap2Measurement>
                    (this.GetAllMeasurements());
        }

        object Asap2Grouping_Dispatch.GetAllReferencedCharacteristics()
        {
            return Adapter.ToObject<Asap2Characteristic>
                    (this.GetAllReferencedCharacteristics());
        }
        #endregion
    }

    /// <summary>
    /// A Component that reports itself as an ASAP2 item. It can live directly in a DataBase or
    /// inside a Folder.
    /// </summary>
    public class Asap2Item : Component
    {
        public Asap2Item(DataBase db, Identifiable h)
            : base(db, h)
        {
        }

        public Asap2Item(Folder f, Identifiable h) : base(f,h)
        {
        }

        /// <summary>
        /// Answers true locally, with no remote call.
        /// </summary>
        public override bool IsAsap2Item()
        {
            return true;
        }
    }

    [GuidAttribute("671DC703-DC49-436A-B26F-D2B92795BF83"),
    ProgId("Inca.Asap2Label"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class Asap2Label : Asap2Element, Asap2Label_Dispatch
    {
        /// <summary>
        /// Creates a new ASAP2 item representnting the remote ASAP2 item identified
        /// by handle
        /// </summary>
        /// <param name="asap2">The Asap2Element representing the data base or any other
        ///        Asap2Element the item lives in.</param>
        /// <param name="handle">The communication handle identifying the item of the
        ///        remote application.</param>
        public Asap2Label(Asap2Element asap2, Identifiable handle)
            : base(asap2, handle)
        {
        }

        /// <summary>
        /// Creates a new ASAP2 item representnting the remote ASAP2 item identified
        /// by handle
        /// </summary>
        /// <param name="helperHandle">The helper handle Asap2Element where the ASAP2 label
        ///        lives in.</param>
        /// <param name="handle">The communication handle identifying the ASAP2
        ///        object of the remote application.</param>
        public Asap2Label(SmalltalkToolAPI helperHandle, Identifiable handle)
            : base(helperHandle.Sender, handle)
        {
        }

        /// <summary>
        /// Checks the 'real'  Asap2 object identified by handle for its kind and
        /// returns a Asap2Measurement or a Asap2Characteristic accordingly.
        /// </summary>
        /// <param name="asap2">The Asap2Element where the ASAP2 object
        ///             lives in.</param>
        /// <param name="handle">The communication handle identifying the
        ///        ASAP2 item of the remote application.</param>
        /// <returns> the factory-ed ASAP2 object</returns>
        public static Asap2Label factory(Asap2Element asap2, Identifiable handle)
        {
            try
            {
                // Measurement is tested first. An item answering true to both checks becomes an
                // Asap2Measurement, and the characteristic check is then never sent.
                if (asap2.performIsMethod(handle, "Measurement"))
                {
                    return new Asap2Measurement(asap2, handle);
                }
                if (asap2.performIsMethod(handle, "Characteristic"))
                {
                    return new Asap2Characteristic(asap2, handle);
                }
            }
            catch (Exception e)
            {
                asap2.logEntry("Asap2Label.factory(" +
                               asap2.GetType().FullName + ", " +
                               handle.GetType().FullName +
                               "): failed -> APIError: " + e);
            }
            // Reached both when neither kind matched and after a logged failure; callers see the
            // same null in both cases.
            return null;
        }

        /// <summary>
        /// Checks the 'real'  Asap2 object identified by handle for its kind and
        /// returns a Asap2Measurement or a Asap2Characteristic accordingly.
        /// </summary>
        /// <param name="helperHandle">The ASAP2 helper Asap2Element where the ASAP2 object
        ///             lives in.</param>
        /// <param name="handle">The communication handle identifying the
        ///        ASAP2 Asap2Label of the remote application.</param>
        /// <returns> the factory-ed ASAP2 object</returns>
        public static Asap2Label factory(SmalltalkToolAPI helperHandle, Identifiable handle)
        {
            try
            {
                // Same order as the Asap2Element overload: measurement before characteristic, so
                // one item never yields both.
                if (helperHandle.performIsMethod(handle, "Measurement"))
                {
                    return new Asap2Measurement(helperHandle, handle);
                }
                if (helperHandle.performIsMethod(handle, "Characteristic"))
                {
                    return new Asap2Characteristic(helperHandle, handle);
                }
            }
            catch (Exception e)
            {
                helperHandle.logEntry("Asap2Label.factory(" +
                               helperHandle.GetType().FullName + ", " +
                               handle.GetType().FullName +
                               "): failed -> APIError: " + e);
            }
            // Null here also covers both an unmatched kind and a logged failure.
            return null;
        }

        /// <summary>
        /// Gets the memory address of the receiver
        /// </summary>
        /// <returns> address.</returns>
        public virtual long GetAddress()
        {
            String s = "";
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getAddress");
                call(imc);
                return imc.ResultLong;
            }
            catch (Exception e)
            {
                s = this.GetType().FullName + ".GetAddress(): failed -> APIError: " +
                    e;
                logEntry(s);
            }
            // Unlike the bool and reference getters, a failure here is not folded into a return
            // value. It is logged and then thrown as ErrorResultException with the same text, so
            // callers must catch it. This line is reached only from the catch path, because the
            // try block either returns or fails into catch.
            throw new ErrorResultException(s);
        }

        /// <summary>
        /// Gets the memory address of the receiver as a formatted Hex String
        /// </summary>
        /// <returns> address.</returns>
        public virtual string GetAddressAsHexString()
        {
            String s = "";
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getAddressAsHexString");
                call(imc);
                return imc.ResultString;
            }
            catch (Exception e)
            {
                s = this.GetType().FullName + ".GetAddressAsHexString(): failed -> APIError: " +
                    e;
                logEntry(s);
            }
            // Even though the result is a string, a failure throws ErrorResultException here
            // instead of returning null as GetDataType does.
            throw new ErrorResultException(s);
        }

        /// <summary>
        /// Gets the Asap2CompuMethod of the receiving Asap2Element.
        /// In ASAP2, COMPUMETHOD provides the conversion rule to convert a axis point or
        /// a value of a measurement or a characteristic into a physical value.
        /// </summary>
        /// <returns> the COMPU_METHOD object.</returns>
        public virtual Asap2CompuMethod GetCompuMethod()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall(
                    "getCompuMethod");
                call(imc);
                // The remote object is handed to Asap2CompuMethod.factory instead of a
                // constructor, so the concrete type is chosen there.
                return Asap2CompuMethod.factory(this, imc.ResultRemoteObject);
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                         ".GetCompuMethod(): failed -> APIError" + e);
            }
            // Null covers a failed query; whatever Asap2CompuMethod.factory returns is passed
            // through as it is.
            return null;
        }

        /// <summary>
        /// Gets the ExperimentDataItem representing this receiver.
        /// The ExperimentDataItem allows to get or set the value of this Asap2Label
        /// at runtime.
        /// </summary>
        /// <returns> ExperimentDataItem of the receiver.</returns>
        public virtual ExperimentDataItem GetDataItem()
        {
            // Only characteristics request the remote data element. A measurement gets null
            // without a dataElement call. So does any label whose IsCharacteristic call fails,
            // since that call yields false on failure.
            if (this.IsCharacteristic())
            {
                try
                {
                    InstanceMethodCall imc = createInstanceMethodCall(
                        "dataElement");
                    call(imc);
                    return ExperimentDataItem.factory(this, imc.ResultRemoteObject);
                }
                catch (Exception e)
                {
                    logEntry(this.GetType().FullName +
                             ".GetDataItem(): failed -> APIError" + e);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the data type of the receiver
        /// </summary>
        /// <returns> the data type</returns>
        public virtual string GetDataType()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall(
                    "getDataType");
                call(imc);
                return imc.ResultString;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                         ".GetDataType(): failed -> APIError" + e);
            }
            // Null means the query failed; callers must check for it before using the type name.
            return null;
        }

        /// <summary>
        /// Gets the physical lower bound of the receiving Asap2Element.
        /// </summary>
        /// <returns> the lower limit of the value range.</returns>
        public virtual double GetLowerBound()
        {
            String s = "";
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getLowerBound");
                call(imc);
                return imc.ResultDouble;
            }
            catch (Exception e)
            {
                s = this.GetType().FullName + ".GetLowerBound(): failed -> APIError: " +
                    e;
                logEntry(s);
            }
            // A failure is logged and rethrown as ErrorResultException, because any double could
            // be a real lower bound.
            throw new ErrorResultException(s);
        }

        /// <summary>
        /// Gets the physical upper bound of the receiver.
        /// </summary>
        /// <returns> the upper limit of the value range.</returns>
        public virtual double GetUpperBound()
        {
            String s = "";
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getUpperBound");
                call(imc);
                return imc.ResultDouble;
            }
            catch (Exception e)
            {
                s = this.GetType().FullName + ".GetUpperBound(): failed -> APIError: " +
                    e;
                logEntry(s);
            }
            // A failure is logged and rethrown as ErrorResultException, the same as GetLowerBound.
            throw new ErrorResultException(s);
        }

        /// <summary>
        /// Checks, if this is an array characteristic according to the ASAP2 specification.
        /// An array is a group of characteristics that is addressed with the common name
        /// of this array and an individual position of the element.
        /// </summary>
        /// <returns>true if the receiver is an array characteristic, false otherwise</returns>
        public virtual bool IsArray()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("isArray");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".IsArray(): failed -> APIError" +
                         e);
            }
            // False covers both "not an array" and a failed query.
            return false;
        }

        /// <summary>
        /// Checks, if this is an axis points  according to the ASAP2 specification.
        /// An axis point is a linear characteristic that  describes the context of a
        /// measurement or another characteristic.
        /// </summary>
        /// <returns>true if the receiver is an axis points characteristic, false otherwise</returns>
        public virtual bool IsAxisPoints()
        {
            try
            {
                // The remote selector is "isDistribution", not the method name; renaming the
                // method must not change this string.
                InstanceMethodCall imc = createInstanceMethodCall("isDistribution");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".IsAxisPoints(): failed -> APIError" +
                         e);
            }
            // False covers both "not axis points" and a failed query.
            return false;
        }

        /// <summary>
        /// Checks, if the receiver is a Asap2Characteristic.
        /// </summary>
        /// <returns>true if the receiver is a Asap2Characteristic,
        ///          false otherwise</returns>
        public virtual bool IsCharacteristic()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall(
                    "isCharacteristic");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName +
                         ".IsCharacteristic(): failed -> APIError" + e);
            }
            // False covers both "not a characteristic" and a failed query. A false answer makes
            // GetDataItem return null.
            return false;
        }

        /// <summary>
        /// Checks, if this is a matrix characteristic according to the ASAP2 specification.
        /// A matrix is a two dimensional characteristics that is addressed with the common name
        /// of this characteristic and an individual position of the element.
        /// </summary>
        /// <returns>true if the receiver is a matrix characteristic, false otherwise</returns>
        public virtual bool IsMatrix()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("isMatrix");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".IsMatrix(): failed -> APIError" +
                         e);
            }
            // False covers both "not a matrix" and a failed query.
            return false;
        }

        /// <summary>
        /// Checks, if this is a Asap2Measurement.
        /// </summary>
        /// <returns>true if the receiver is a Asap2Measurement,
        ///          false otherwise.</returns>
        public virtual bool IsMeasurement()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall(
                    "isMeasurement");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".IsMeasurement(): failed -> APIError" +
                         e);
            }
            // False covers both "not a measurement" and a failed query.
            return false;
        }

        /// <summary>
        /// Checks, if the receiver is a scalar signal.
        /// </summary>
        /// <returns>true if the receiver is a scalar element,
        ///          false otherwise</returns>
        public virtual bool IsScalar()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("isScalar");
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".IsScalar(): failed -> APIError" +
                         e);
            }
            // False covers both "not scalar" and a failed query.
            return false;
        }

        /// <summary>
        /// Sets the Asap2CompuMethod of the receiving Asap2Element.
        /// In ASAP2, COMPUMETHOD provides the conversion rule to convert a axis point or
        /// a value of a measurement or a characteristic into a physical value.
        /// <p>Asap2Elements need to have a valid Asap2CompuMethod before they can be instrumented.</p>
        /// </summary>
        /// <param name="compuMethod">the new COMPU_METHOD</param>
        /// <returns> true if making the change worked, false otherwise.</returns>
        public virtual bool SetCompuMethod(Asap2CompuMethod compuMethod)
        {
            try
            {
                // This is the only call in this file that carries an argument. The selector ends
                // in a colon, and exactly one value is appended before call(imc).
                InstanceMethodCall imc = createInstanceMethodCall(
                    "setCompuMethod:");
                imc.appendParameter(compuMethod);
                call(imc);
                return imc.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".SetCompuMethod(" +
                    compuMethod.GetName() + "): failed -> APIError" + e);
            }
            return false;
        }

        #region dispatch interface
        /* - - - - - - - - - - -  D i s p a t c h   - - - - - - - - - - - - -*/
        int Asap2Label_Dispatch.GetAddress()
        {
            // The long address is narrowed for COM callers, so in an unchecked context only the
            // low 32 bits survive. An address of 0x1_0000_0010 arrives as 16, and 0x8000_0000
            // arrives as -2147483648.
            return (int)this.GetAddress();
        }

        // Get the CompuMethod of the receiving Asap2Element
        object Asap2Label_Dispatch.GetCompuMethod()
        {
            // The compu method is returned as object for COM; a null result from GetCompuMethod
            // passes through.
            return this.GetCompuMethod();
        }

        object Asap2Label_Dispatch.GetDataItem()
        {
            // Null for non-characteristics and on failure, as in GetDataItem.
            return this.GetDataItem();
        }

        // Set the CompuMethod of the receiving Asap2Element
        bool Asap2Label_Dispatch.SetCompuMethod(object dispatch_compuMethod)
        {
            // A COM argument of any other type throws InvalidCastException here, before
            // SetCompuMethod runs, so it is neither logged nor turned into false. A null argument
            // passes the cast unchanged.
            Asap2CompuMethod compuMethod = (Asap2CompuMethod)dispatch_compuMethod;
            return this.SetCompuMethod(compuMethod);
        }
        #endregion
    }

    [GuidAttribute("6C123722-380C-417B-A7FC-E119695636A7"),
    ProgId("Inca.Asap2Measurement"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class Asap2Measurement : Asap2Label, Asap2Measurement_Dispatch
    {
        /// <summary>
        /// Creates a new Asap2Measurement representing the remote Asap2Measurement
        /// identified by handle.
        /// </summary>
        /// <param name="asap2">The Asap2Element representing the data base or any other
        ///        Asap2Element the Asap2Measurement lives in.</param>
        /// <param name="handle">The communication handle identifying the Asap2Measurement
        ///        of the remote application.</param>
        public Asap2Measurement(Asap2Element asap2, Identifiable handle)
            : base(asap2, handle)
        {
        }

        /// <summary>
        /// Creates a new Asap2Measurement representing the remote Asap2Measurement
        /// identified by handle.
        /// </summary>
        /// <param name="helperHandle">The helper handle Asap2Element where the Asap2Measurement
        ///        lives in.</param>
        /// <param name="handle">The communication handle identifying the Asap2Measurement
        ///        object of the remote application.</param>
        public Asap2Measurement(SmalltalkToolAPI helperHandle, Identifiable handle)
            : base(helperHandle, handle)
        {
        }

        /// <summary>
        /// Gets the accuracy of the receiver
        /// </summary>
        /// <returns> accuracy in percent.</returns>
        public virtual double GetAccuracy()
        {
            String s = "";
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getAccuracy");
                call(imc);
                return imc.ResultDouble;
            }
            catch (Exception e)
            {
                s = this.GetType().FullName + ".GetAccuracy(): failed -> APIError: " +
                    e;
                logEntry(s);
            }
            // A failure is logged and rethrown as ErrorResultException; no sentinel accuracy is
            // returned.
            throw new ErrorResultException(s);
        }

        /// <summary>
        /// Gets the resolution of the receiver
        /// </summary>
        /// <returns> resolution.</returns>
        public virtual long GetResolution()
        {
            String s = "";
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getResolution");
                call(imc);
                return imc.ResultLong;
            }
            catch (Exception e)
            {
                s = this.GetType().FullName + ".GetResolution(): failed -> APIError: " +
                    e;
                logEntry(s);
            }
            // A failure is logged and rethrown as ErrorResultException; no sentinel resolution is
            // returned.
            throw new ErrorResultException(s);
        }

        /// <summary>
        /// Gets the x-size of the receiver
        /// </summary>
        /// <returns> x-size.</returns>
        public virtual int GetXSize()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getXSize");
                call(imc);
                return imc.ResultInteger;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetXSize(): failed -> APIError: " +
                    e);
            }
            // A failure yields 0 after logging. Unlike GetResolution, this getter never throws.
            return 0;
        }

        /// <summary>
        /// Gets the y-size of the receiver
        /// </summary>
        /// <returns> y-size.</returns>
        public virtual int GetYSize()
        {
            try
            {
                InstanceMethodCall imc = createInstanceMethodCall("getYSize");
                call(imc);
                return imc.ResultInteger;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetYSize(): failed -> APIError: " +
                    e);
            }
            // A failure yields 0 after logging, matching GetXSize rather than the throwing
            // getters.
            return 0;
        }

        /// <summary>
        /// Answers true locally, with no remote call, while Asap2Label.IsMeasurement asks the
        /// remote side. IsCharacteristic is not overridden here, so it still queries remotely, and
        /// GetDataItem depends on that answer.
        /// </summary>
        public override Boolean IsMeasurement()
        {
            return true;
        }

        #region dispatch interface
        /* - - - - - - - - - - -  D i s p a t c h   - - - - - - - - - - - - -*/
        int Asap2Measurement_Dispatch.GetResolution()
        {
            // The long resolution is narrowed the same way; 4294967297 would arrive as 1 in an
            // unchecked context.
            return (int)this.GetResolution();
        }

        int Asap2Measurement_Dispatch.GetAddress()
        {
            // Same narrowing as Asap2Label_Dispatch.GetAddress: only the low 32 bits reach the COM
            // caller.
            return (int)this.GetAddress();
        }

        object Asap2Measurement_Dispatch.GetCompuMethod()
        {
            return this.GetCompuMethod();
        }

        object Asap2Measurement_Dispatch.GetDataItem()
        {
            // Inherited GetDataItem still asks the remote side whether this is a characteristic. A
            // measurement normally gets null.
            return this.GetDataItem();
        }

        // Set the CompuMethod of the receiving Asap2Element
        bool Asap2Measurement_Dispatch.SetCompuMethod(object dispatch_compuMethod)
        {
            // Same cast as in Asap2Label_Dispatch.SetCompuMethod: a wrong type throws
            // InvalidCastException before any remote call, and null passes through.
            Asap2CompuMethod compuMethod = (Asap2CompuMethod)dispatch_compuMethod;
            return this.SetCompuMethod(compuMethod);
        }
        #endregion
    }
}
