using System;
using System.Linq;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// The class CalibrationAbstractOneDTableData
    ///   represents the Incas 1D-Table data type, which could only have
    ///   numeric values.
    /// </summary>
    public abstract class CalibrationAbstractOneDTableData : CalibrationDataItem
    {
        /// <summary>
        /// Both handles go straight to the base class. No fields are kept here, so every getter
        /// below asks the tool afresh on each call and never returns a cached value.
        /// </summary>
        public CalibrationAbstractOneDTableData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

        /// <summary>
        /// Get the minimal possible increment size of the implementation.
        /// The resolution of the X axis is independent from this value.
        /// </summary>
        /// <returns>the minimal possible increment size of the implementation.</returns>
        public virtual double GetCalibrationImplXAxisMinIncrement()
        {
            try
            {
                // This string is the method name sent to the tool, not this member's name. It is
                // "getXAxisImplMinIncrement", without the "Calibration" prefix the bound getters
                // send, so renaming the C# member must leave it unchanged.
                InstanceMethodCall method = createInstanceMethodCall("getXAxisImplMinIncrement");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                // Any failure ends here, whether in building the call, sending it or reading the
                // result. The exception text is kept only in this log line, because the exception
                // thrown below carries no inner cause.
                logEntry(this.GetType().FullName + ".GetCalibrationImplXAxisMinIncrement(): failed. -> APIError: " + e);
            }
            
            // This is reached only through the catch, since the try block returns on success. A
            // failed read therefore never yields a double; callers get ErrorResultException rather
            // than a default such as 0.0.
            throw new ErrorResultException();
        }

        /// <summary>
        /// Get the maximal bound for the implementation value range.
        /// </summary>
        /// <returns>the max extension of the implementation row range</returns>
        public virtual double GetCalibrationImplXAxisWeakBoundMax()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationImplXAxisWeakBoundMax");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationImplXAxisWeakBoundMax(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Get the minimal bound for the implementation value range.
        /// </summary>     
        /// <returns>the min extension of the implementation row range</returns>
        public virtual double GetCalibrationImplXAxisWeakBoundMin()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationImplXAxisWeakBoundMin");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationImplXAxisWeakBoundMin(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Gets the minimum increment size of the X axis. 
        /// </summary>
        /// <returns>the minimum increment size of the X-Axis.</returns>
        public virtual double GetCalibrationXAxisMinIncrement()
        {
            try
            {
                // This asks for the axis increment itself, which is independent of the Impl
                // increment above.
                InstanceMethodCall method = createInstanceMethodCall("getXAxisMinIncrement");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationXAxisMinIncrement(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Gets the Label of the X-Axis defined in A2L.
        /// </summary>
        /// <returns>the label of the X-Axis defined in A2L.</returns>
        public virtual string GetCalibrationXAxisSourceLabel()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getXAxisSourceLabel");
                call(method);
                return method.ResultString;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationXAxisSourceLabel(): failed. -> APIError: " + e);
            }
            
            // Unlike the numeric getters, a failed label read returns null instead of throwing, so
            // callers must check for null.
            return null;
        }

        /// <summary>
        /// Gets the current maximum bound for the range of the x values of the row in the table. By this value
        /// the number of wich value has a bound is defined.
        /// </summary>
        /// <returns>the current maximum bound for the range of the x values.</returns>
        public virtual double GetCalibrationXAxisWeakBoundMax()
        {
            try
            {
                // This selector has the "getCalibration" prefix, while the increment and label
                // selectors do not; each must match the tool's own name.
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationXAxisWeakBoundMax");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationXAxisWeakBoundMax(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Gets the current minimal bound for the range of the x values of the table. By this value
        /// the number of wich value has a bound is defined.
        /// </summary>
        /// <returns>the current minimum bound for the range of the x values.</returns>
        public virtual double GetCalibrationXAxisWeakBoundMin()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationXAxisWeakBoundMin");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationXAxisWeakBoundMin(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }
        
        /// <summary>
        /// Sets the X-Axis values proposals to the hard bound values.
        /// </summary>
        /// <returns>true if the method was successfull, otherwise false.</returns>
        public virtual bool SetXAxisWeakBoundtoHardBound()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("setXAxisWeakBoundtoHardBound");
                call(method);
                return method.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".SetXAxisWeakBoundtoHardBound(): failed. -> APIError: " + e);
            }
            
            // A failed call also returns false, so false does not tell a reset the tool refused
            // from one that never reached it. Only the log shows which happened.
            return false;
        }
    }
}
