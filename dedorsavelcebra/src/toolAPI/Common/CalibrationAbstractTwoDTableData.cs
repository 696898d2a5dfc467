using System;
using System.Linq;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// The class CalibrationAbstractTwoDTableData
    ///   represents the Incas 2D-Table data type
    /// </summary>    
    public abstract class CalibrationAbstractTwoDTableData : CalibrationAbstractOneDTableData
    {
        /// <summary>
        /// The X-axis members are inherited from the one-dimensional class, so a two-dimensional
        /// table offers both axes. The Y-axis methods below mirror those with the same error
        /// handling.
        /// </summary>
        public CalibrationAbstractTwoDTableData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle) { }

        /// <summary>
        /// Get the minimal possible increment size of the implementation.
        /// The resolution of the Y axis is independent from this value.
        /// </summary>
        /// <returns>the minimal possible increment size of the implementation.</returns>
        public virtual double GetCalibrationImplYAxisMinIncrement()
        {
            try
            {
                // This string is the name the tool knows, "getYAxisImplMinIncrement", not this
                // member's name. Like its X counterpart, it lacks the "Calibration" prefix the
                // bound selectors carry.
                InstanceMethodCall method = createInstanceMethodCall("getYAxisImplMinIncrement");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                // GetType() gives the runtime type, so the log names the concrete subclass rather
                // than this abstract class. This log line is the only place the caught exception's
                // details survive.
                logEntry(this.GetType().FullName + ".GetCalibrationImplYAxisMinIncrement(): failed. -> APIError: " + e);
            }
            
            // This is reached only after the catch has logged. Throwing keeps a failed read from
            // passing as a real value such as 0.0, and the cause is not attached.
            throw new ErrorResultException();
        }

        /// <summary>
        /// Get the maximal bound for the implementation value range.
        /// </summary>
        /// <returns>the max extension of the implementation row range</returns>
        public virtual double GetCalibrationImplYAxisWeakBoundMax()
        {
            try
            {
                // This selector starts with "getCalibration", unlike the increment and label
                // selectors; each string must match the tool's name exactly.
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationImplYAxisWeakBoundMax");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationImplYAxisWeakBoundMax(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Get the minimal bound for the implementation value range.
        /// </summary>     
        /// <returns>the min extension of the implementation row range</returns>
        public virtual double GetCalibrationImplYAxisWeakBoundMin()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationImplYAxisWeakBoundMin");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationImplYAxisWeakBoundMin(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Gets the minimum increment size of the Y axis. 
        /// </summary> 
        /// <returns>the and minimum increment size of the Y-Axis.</returns>
        public virtual double GetCalibrationYAxisMinIncrement()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getYAxisMinIncrement");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationYAxisMinIncrement(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Gets the Label of the Y-Axis defined in A2L.
        /// </summary> 
        /// <returns>the label of the Y-Axis defined in A2L.</returns>
        public virtual string GetCalibrationYAxisSourceLabel()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getYAxisSourceLabel");
                call(method);
                return method.ResultString;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationYAxisSourceLabel(): failed. -> APIError: " + e);
            }
            
            // On failure this returns null rather than throwing, in line with the X-axis label
            // getter, so null has to be handled by the caller.
            return null;
        }

        /// <summary>
        /// Gets the current maximum bound for the range of the y values of the table. By this value
        /// the number of wich value has a bound is defined.
        /// </summary> 
        /// <returns>the current maximum bound for the range of the y values.</returns>
        public virtual double GetCalibrationYAxisWeakBoundMax()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationYAxisWeakBoundMax");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationYAxisWeakBoundMax(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Gets the current minimum bound for the range of the y values of the table. By this value
        /// the number of wich value has a bound is defined.
        /// </summary>
        /// <returns>the current minimum bound for the range of the y values.</returns>
        public virtual double GetCalibrationYAxisWeakBoundMin()
        {
            try
            {
                InstanceMethodCall method = createInstanceMethodCall("getCalibrationYAxisWeakBoundMin");
                call(method);
                return method.ResultDouble;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".GetCalibrationYAxisWeakBoundMin(): failed. -> APIError: " + e);
            }
            
            throw new ErrorResultException();
        }

        /// <summary>
        /// Sets the Y-Axis values proposals to the hard bound values.
        /// </summary>
        /// <returns>true if the method was successfull, otherwise false.</returns>
        public virtual bool SetYAxisWeakBoundtoHardBound()
        {
            try
            {
                // This resets only the Y axis. The X axis needs its own call to
                // SetXAxisWeakBoundtoHardBound.
                InstanceMethodCall method = createInstanceMethodCall("setYAxisWeakBoundtoHardBound");
                call(method);
                return method.ResultBoolean;
            }
            catch (Exception e)
            {
                logEntry(this.GetType().FullName + ".SetYAxisWeakBoundtoHardBound(): failed. -> APIError: " + e);
            }
            
            // False is returned both when the tool reports false and when the call fails, so only
            // the log tells the two cases apart.
            return false;
        }
    }
}
