/*
 * Wraps a remote experiment data item for COM clients, sending named method calls over the sender
 * connection it takes from an existing API object. Each constructor pairs that sender with a new
 * handle. The static factory first asks the calibration factory for an instance and otherwise the
 * measure factory. Each remote query builds an instance method call by selector name, runs it
 * through call and reads the typed result. The string queries log any failure and return null,
 * while get lets exceptions reach the caller.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// The fixed GUID and ProgId let COM clients create and identify this class, and
    /// ClassInterfaceType.None exposes only the members of the dispatch interface.
    /// </summary>
    [Guid("3ED76E1D-6654-483E-A38A-41C98C7E70F6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("Inca.ExperimentDataItem")]
    public class ExperimentDataItem : TransientItem, ExperimentDataItem_Dispatch
    {
        /// <summary>
        /// Every constructor shares the Sender of the object passed in, so the new item talks over
        /// the same connection and only the handle differs.
        /// </summary>
        public ExperimentDataItem(Experiment e, Identifiable h) : base(e.Sender, h)
        {
        }

        public ExperimentDataItem(ExperimentDataItem di, Identifiable h) : base(di.Sender, h)
        {
        }

        public ExperimentDataItem(ExperimentElement el, Identifiable h) : base(el.Sender, h)
        {
        }

        public ExperimentDataItem(SmalltalkToolAPI existingHandle, Identifiable newHandle)
            : base(existingHandle.Sender, newHandle)
        {
        }

        /// <summary>
        ///     factory method check all possible subclasses and returns an object of that class
        /// </summary>
        public static ExperimentDataItem factory(SmalltalkToolAPI sender, Identifiable handle)
        {
            ExperimentDataItem instance = null;
            try
            {
                // A non-null calibration result is returned at once; otherwise the measure
                // factory's result is returned as it is, which may itself be null.
                instance = CalibrationDataItem.factory(sender, handle);
                if (instance != null)
                {
                    return instance;
                }

                return MeasureDataItem.factory(sender, handle);
            }
            catch (Exception e)
            {
                // An exception from either factory is logged with the runtime types of sender and
                // handle and turned into a null result, so callers must test for null.
                sender.logEntry("ExperimentDataItem.factory(" + sender.GetType().FullName + ", " +
                                handle.GetType().FullName + "): failed -> APIError: " + e);
            }

            return null;
        }


        protected internal virtual void get()
        {
            try
            {
                // Runs the remote "get" selector and reads the remote-object result, then discards
                // it; no value is returned.
                var imc = createInstanceMethodCall("get");
                call(imc);
                _ = imc.ResultRemoteObject;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected internal virtual string getImplementationType()
        {
            try
            {
                // The remote selector is "getImplType", not the C# method name, and the reply
                // string is returned unchanged.
                var imc = createInstanceMethodCall("getImplType");
                call(imc);
                var result = imc.ResultString;

                return result;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".getImplementationType(): failed -> APIError: " + e);
            }

            return null;
        }

        protected internal virtual string getPhysicalType()
        {
            try
            {
                // Follows the same pattern with the "getPhysType" selector, returning null after
                // logging on failure.
                var imc = createInstanceMethodCall("getPhysType");
                call(imc);
                var result = imc.ResultString;

                return result;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".getPhysicalType(): failed -> APIError: " + e);
            }

            return null;
        }

        /// <summary>
        /// All type predicates here answer false and are virtual, so a derived class can answer
        /// true for its own kind.
        /// </summary>
        public virtual bool IsArray()
        {
            return false;
        }

        public virtual bool IsCalibrationDataItem()
        {
            return false;
        }

        public virtual bool IsCurveAxis()
        {
            return false;
        }

        public virtual bool IsCurveAxisOneDTable()
        {
            return false;
        }

        public virtual bool IsCurveAxisTwoDTable()
        {
            return false;
        }

        public virtual bool IsDistribution()
        {
            return false;
        }

        /// <summary>
        /// This is the only predicate in the class that answers true, marking every instance as an
        /// experiment data item.
        /// </summary>
        public override bool IsExperimentDataItem()
        {
            return true;
        }

        public virtual bool IsMatrix()
        {
            return false;
        }

        public virtual bool IsCube3()
        {
            return false;
        }

        public virtual bool IsCube4()
        {
            return false;
        }

        public virtual bool IsMeasureDataItem()
        {
            return false;
        }

        public virtual bool IsOneDTable()
        {
            return false;
        }

        public virtual bool IsReadOnly()
        {
            return false;
        }

        public virtual bool IsRescaleDistribution()
        {
            return false;
        }

        public virtual bool IsRescaleOneDTable()
        {
            return false;
        }

        public virtual bool IsRescaleTwoDTable()
        {
            return false;
        }

        public virtual bool IsScalar()
        {
            return false;
        }

        public virtual bool IsTwoDTable()
        {
            return false;
        }

        public virtual bool IsThreeDTable()
        {
            return false;
        }

        public virtual bool IsFourDTable()
        {
            return false;
        }

        public virtual string Label()
        {
            try
            {
                // Asks the remote side for the item's label through the "label" selector; a failed
                // call is logged and yields null rather than an exception.
                var imc = createInstanceMethodCall("label");
                call(imc);
                var result = imc.ResultString;

                return result;
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".Label(): failed -> APIError: " + e);
            }

            return null;
        }
    }
}
