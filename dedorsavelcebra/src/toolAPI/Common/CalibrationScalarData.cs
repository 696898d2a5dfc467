using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.toolAPI;

namespace de.dorsavel.cebra.toolAPI.Common
{
    	    
    /// <summary> A scalar calibration data item whose value can be read and written as physical or implementation value. </summary>
    [Guid("E4A91E67-56CB-47CB-8354-4AA78BFE7D17")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("Inca.CalibrationScalarData")]
		 public class CalibrationScalarData : CalibrationDataItem, CalibrationScalarData_Dispatch
    {
        
        /// <summary>
        /// All three constructors only hand the experiment or existing handle and the remote handle
        /// to the base class; this class keeps no state of its own.
        /// </summary>
        public CalibrationScalarData(Experiment e, de.dorsavel.types.Identifiable h) : base(e, h)
        {
        }

        public CalibrationScalarData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h)
        {
        }

        public CalibrationScalarData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle)
        {
        }

        /// <summary>
	/// Returns the implementation value of the calibration data item as bool
	/// </summary>
	/// <returns> the value of the calibration data item as bool</returns>
	public virtual bool GetBooleanImplValue()
	{
		try
		{
			// Reads through the typed selector, so the result can be taken as bool. GetImplValue
			// instead uses the untyped selector and always reads a double.
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getImplValueTyped");
			call(mc);
			return mc.ResultBoolean;
		}
		catch (NullHandleException)
		{
			logEntry(this.GetType().FullName + ".GetBooleanImplValue() failed. Component handle is null.");
		}
		catch (de.dorsavel.cebra.socket.ErrorResultException serr)
		{
			logEntry(this.GetType().FullName + ".GetBooleanImplValue() failed: " + serr);
		}
		catch (Exception)
		{
			logEntry(this.GetType().FullName + ".GetBooleanImplValue() failed.");
		}
		// Every caught failure ends here. The COM client gets an exception with no message, and
		// the detail is only in the log.
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the physical value of the calibration data item as bool
	/// </summary>
	/// <returns> the value of the calibration data item as bool</returns>
	public virtual bool GetBooleanPhysValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getPhysValue");
			call(mc);
			return mc.ResultBoolean;
		}
		catch (NullHandleException)
		{
			logEntry(this.GetType().FullName + ".GetBooleanPhysValue() failed. Component handle is null.");
		}
		catch (de.dorsavel.cebra.socket.ErrorResultException serr)
		{
			logEntry(this.GetType().FullName + ".GetBooleanPhysValue() failed: " + serr);
		}
		catch (Exception)
		{
			logEntry(this.GetType().FullName + ".GetBooleanPhysValue() failed.");
		}

		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the physical value of the calibration data item as a String
	/// </summary>
	/// <returns> the value of the calibration data item as a String</returns>
	public virtual string GetCharPhysValue()
	{
		string errmsg = "";
		try
		{
			// Only this getter calls get() before the remote call. Anything it throws is
			// caught below like a failure of the call itself.
			get();
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getPhysValue");
			call(mc);
			string result = mc.ResultString;
			return result;
		}
		catch (Exception ioe)
		{
			// Unlike the other getters, the same text is both logged and carried in the thrown
			// exception.
			errmsg = this.GetType().FullName + ".GetCharPhysValue() failed -> APIError:" + ioe;
		}

		logEntry(errmsg);
		throw new de.dorsavel.cebra.socket.ErrorResultException(errmsg);
	}

	/// <summary>
	/// Returns the implementation value of the calibration data item as double
	/// </summary>
	/// <returns> the value of the calibration data item as double</returns>
	public virtual double GetDoubleImplValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getImplValueTyped");
			call(mc);
			return mc.ResultDouble;
		}
		catch (de.dorsavel.cebra.socket.WrongResultTypeException wre)
		{
			try
			{
				return GetFloatImplValue();
			}
			catch (Exception)
			{
				logEntry(this.GetType().FullName + ".GetDoubleImplValue(): failed -> APIError: " + wre);
				// An exception thrown inside a catch clause is not caught by the sibling catch
				// clauses, so this leaves the method directly.
				throw new de.dorsavel.cebra.socket.ErrorResultException();
			}
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetDoubleImplValue(): failed -> APIError: " + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the physical value of the calibration data item as double
	/// </summary>
	/// <returns> the value of the calibration data item as double</returns>
	public virtual double GetDoublePhysValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getPhysValue");
			call(mc);
			return mc.ResultDouble;
		}
		catch (de.dorsavel.cebra.socket.WrongResultTypeException wre)
		{
			try
			{
				return GetFloatPhysValue();
			}
			catch (Exception)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + wre);
				throw new de.dorsavel.cebra.socket.ErrorResultException();
			}
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the implementation value of the calibration data item as float
	/// </summary>
	/// <returns> the value of the calibration data item as float</returns>
	public virtual float GetFloatImplValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getImplValueTyped");
			call(mc);
			// There is no fallback here, so a wrong result type is logged and rethrown like any
			// other failure.
			return mc.ResultFloat;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetFloatImplValue() failed -> APIError: " + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the physical value of the calibration data item as float
	/// </summary>
	/// <returns> the value of the calibration data item as float</returns>
	public virtual float GetFloatPhysValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getPhysValue");
			call(mc);
			return mc.ResultFloat;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetFloatPhysValue() failed -> APIError: " + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns information about the implementation type of this calibration data item.
	/// </summary>
	/// <returns> implementation type of this calibration data item.</returns>
	public virtual string GetImplType()
	{
		return getImplementationType();
	}
	
	/// <summary>
	/// Returns the implementation value of the calibration data item
	/// </summary>
	/// <returns> the value of the calibration data item</returns>
	public virtual double GetImplValue()
	{
		try
		{
			// The untyped selector, read as double whatever the item's implementation type.
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getImplValue");
			call(mc);
			return mc.ResultDouble;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetImplValue(): failed -> APIError: " + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the implementation value of the calibration data item as integer
	/// </summary>
	/// <returns> the value of the calibration data item as integer</returns>
	public virtual int GetIntegerImplValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getImplValueTyped");
			call(mc);
			return mc.ResultInteger;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetIntegerImplValue() failed -> APIError:" + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the physical value of the calibration data item as integer
	/// </summary>
	/// <returns> the value of the calibration data item as integer</returns>
	public virtual int GetIntegerPhysValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getPhysValue");
			call(mc);
			return mc.ResultInteger;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetIntegerPhysValue() failed -> APIError:" + ex);
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the implementation value of the calibration data item as long
	/// </summary>
	/// <returns> the value of the calibration data item as long</returns>
	public virtual long GetLongImplValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getImplValueTyped");
			call(mc);
			return mc.ResultLong;
		}
		catch (de.dorsavel.cebra.socket.WrongResultTypeException)
		{
			try
			{
				return GetIntegerImplValue();
			}
			catch (Exception)
			{
				throw new de.dorsavel.cebra.socket.ErrorResultException();
			}
		}
		catch (NullHandleException)
		{
			logEntry(this.GetType().FullName + ".GetLongImplValue() failed. Component handle is null.");
		}
		catch (de.dorsavel.cebra.socket.ErrorResultException serr)
		{
			logEntry(this.GetType().FullName + ".GetLongImplValue() failed: " + serr);
		}
		catch (Exception)
		{
			logEntry(this.GetType().FullName + ".GetLongImplValue() failed.");
		}
		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns the physical value of the calibration data item as long
	/// </summary>
	/// <returns> the value of the calibration data item as long</returns>
	public virtual long GetLongPhysValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getPhysValue");
			call(mc);
			return mc.ResultLong;
		}
		catch (de.dorsavel.cebra.socket.WrongResultTypeException)
		{
			try
			{
				return GetIntegerPhysValue();
			}
			catch (Exception)
			{
				throw new de.dorsavel.cebra.socket.ErrorResultException();
			}
		}
		catch (NullHandleException)
		{
			logEntry(this.GetType().FullName + ".GetLongPhysValue() failed. Component handle is null.");
		}
		catch (de.dorsavel.cebra.socket.ErrorResultException serr)
		{
			logEntry(this.GetType().FullName + ".GetLongPhysValue() failed: " + serr);
		}
		catch (Exception)
		{
			logEntry(this.GetType().FullName + ".GetLongPhysValue() failed.");
		}

		throw new de.dorsavel.cebra.socket.ErrorResultException();
	}

	/// <summary>
	/// Returns information about the physical type of this calibration data item.
	/// </summary>
	/// <returns> physical type of this calibration data item.</returns>	 
	public virtual string GetPhysType()
	{
		return getPhysicalType();
	}

	/// <summary>
	/// Returns whether or not the calibration data item is a scalar calibration data item
	/// </summary>
	/// <returns> whether or not the calibration data item is a scalar calibration data item</returns>
	public override bool IsScalar()
	{
		return true;
	}
	
	/// <summary>
	/// Returns whether or not the calibration data item is write protected.
	/// </summary>
	/// <returns> whether or not the calibration data item is write protected.</returns>
	public virtual bool IsWriteProtected()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("isWriteProtected");
			call(mc);
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".IsWriteProtected(): failed -> APIError: " + ex);
		}
		// A failed query also returns false, so a caller cannot tell "not write protected" from
		// "could not ask".
		return false;
	}

	/// <summary>
	/// Sets the implementation value of the calibration data item as bool
	/// </summary>
	/// <param name="value"> bool value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetBooleanImplValue(bool value)
	{
		try
		{
			// The trailing colon marks a one-argument selector, so exactly one parameter must be
			// appended before the call.
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setImplValue:");
			mc.appendParameter(value);
			call(mc);
			// The remote result is the success flag. Setters report failure as false and never
			// throw, unlike the getters.
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetBooleanImplValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the physical value of the calibration data item as bool
	/// </summary>
	/// <param name="value"> bool value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetBooleanPhysValue(bool value)
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setPhysValue:");
			mc.appendParameter(value);
			call(mc);
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetBooleanPhysValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the physical value of the calibration data item as a String
	/// </summary>
	/// <param name="value"> string value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetCharPhysValue(string value)
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setPhysValue:");
			mc.appendParameter(value);
			call(mc);
			bool result = mc.ResultBoolean;
			return result;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetCharPhysValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the physical value of the calibration data item as double
	/// </summary>
	/// <param name="value"> double value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetDoublePhysValue(double value)
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setPhysValue:");
			mc.appendParameter(value);
			call(mc);
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetDoublePhysValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the physical value of the calibration data item as float
	/// </summary>
	/// <param name="value"> float value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetFloatPhysValue(float value)
	{
		// The float is widened and sent as a double, so its binary value goes out, not its decimal
		// text. For example, 0.1f arrives as 0.100000001490116.
		return SetDoublePhysValue(value);
	}

	/// <summary>
	/// Sets the impl value of the calibration data item
	/// </summary>
	/// <param name="value"> double value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetImplValue(double value)
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setImplValue:");
			mc.appendParameter(value);
			call(mc);
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetImplValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the implementation value of the calibration data item as integer
	/// </summary>
	/// <param name="value"> int value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetIntegerImplValue(int value)
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setImplValue:");
			mc.appendParameter(value);
			call(mc);
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetIntegerImplValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the physical value of the calibration data item as integer
	/// </summary>
	/// <param name="value"> int value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetIntegerPhysValue(int value)
	{
		// Numeric physical setters all send a double, while the implementation setters send their
		// own type. An int always fits exactly in a double.
		return SetDoublePhysValue(value);
	}

	/// <summary>
	/// Sets the implementation value of the calibration data item as long
	/// </summary>
	/// <param name="value"> long value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetLongImplValue(long value)
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setImplValue:");
			mc.appendParameter(value);
			call(mc);
			return mc.ResultBoolean;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetLongImplValue(" + value + "): failed -> APIError: " + ex);
		}
		return false;
	}

	/// <summary>
	/// Sets the physical value of the calibration data item as long
	/// </summary>
	/// <param name="value"> long value</param>
	/// <returns> whether or not the operation was successful</returns>
	public virtual bool SetLongPhysValue(long value)
	{
		// A long converted to double loses precision above 2^53. For example, 9007199254740993 is
		// sent as 9007199254740992.
		return SetDoublePhysValue(value);
	}

    #region Rest_of_Class
	/// <summary>
	/// The dispatch interface exposes float as double and long as int, so these explicit members
	/// convert between the two signatures.
	/// </summary>
	double CalibrationScalarData_Dispatch.GetFloatImplValue()
	{
		return Adapter.ToDouble(GetFloatImplValue());
	}

	 double CalibrationScalarData_Dispatch.GetFloatPhysValue()
	{
		return Adapter.ToDouble(GetFloatPhysValue());
	}

	int CalibrationScalarData_Dispatch.GetLongImplValue()
	{
		// In the default unchecked context, the cast keeps only the low 32 bits. For example,
		// 4294967297 becomes 1 and 2147483648 becomes -2147483648.
		return (int) GetLongImplValue();
	}

	int CalibrationScalarData_Dispatch.GetLongPhysValue()
	{
		return (int) GetLongPhysValue();
	}

	bool CalibrationScalarData_Dispatch.SetFloatPhysValue(double value)
	{
		// Narrowing to float rounds to about 7 significant digits, and magnitudes beyond float
		// range become infinity. The float is then widened again to double before sending, so 0.1
		// arrives as 0.100000001490116.
		float val = (float) value;
		return SetFloatPhysValue(val);
	}

	bool CalibrationScalarData_Dispatch.SetLongImplValue(int value)
	{
		// Widening int to long is lossless, but COM clients can only pass 32-bit values through
		// this member.
		Int64 val = value;
		return SetLongImplValue(val);
	}

	 bool CalibrationScalarData_Dispatch.SetLongPhysValue(int value)
	{
		Int64 val = value;
		return SetLongPhysValue(val);
	}
#endregion
    }
}
