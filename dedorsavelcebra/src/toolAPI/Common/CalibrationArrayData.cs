/*
 * Wraps a writable one-dimensional calibration array of the tool as a COM object. Each typed
 * setter builds an InstanceMethodCall from a selector and its parameters, sends it with call, and
 * reads a boolean answer; only on true does it run setVal, so subclasses can write the change
 * back. Float, integer and long physical values, and float impl ranges, are converted to doubles
 * and sent through the double setters; booleans become 0/1 integers. An exception from building,
 * sending or reading a call becomes a log entry and a false result. The dispatch members convert
 * between COM values and typed arrays and forward to the public methods.
 */
using System;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Writable one-dimensional calibration array. The readers come from CalibrationReadOnlyArray;
	/// this class adds the setters. With ClassInterfaceType.None, COM clients see only the
	/// dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationArrayData
		: CalibrationReadOnlyArray, CalibrationArrayData_Dispatch
	{
		/// <summary>
		/// The item this array was read from, for example the table that returned it. Only the
		/// ExperimentDataItem constructor sets it.
		/// </summary>
		protected internal ExperimentDataItem dataItem;

		public CalibrationArrayData(Experiment e, de.dorsavel.types.Identifiable h) : base(e, h) { }
		/// <summary>
		/// The base constructor runs before dataItem is assigned, so anything the base constructor
		/// triggers still sees dataItem as null.
		/// </summary>
		public CalibrationArrayData(ExperimentDataItem di, de.dorsavel.types.Identifiable h) : base(di, h) { dataItem = di; }
		public CalibrationArrayData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationArrayData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		#region Methods
		/// <summary>
		/// Unlike its base class, this array can be written.
		/// </summary>
		public override bool IsReadOnly()
		{
			return false;
		}

		/// <summary>
		/// Every setter returns the tool's answer and logs a failure as false. The call carries no
		/// bool array, so booleans go out as 1 and 0.
		/// </summary>
		public virtual bool SetBooleanImplValuesRange(bool[] value, int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromIndex:toIndex:");
				// The array is one parameter: its length, then its elements. For {true, false,
				// true} it goes out as 3, 1, 0, 1. A null array arrives here as null and is sent
				// with length 0.
				cmd.appendParameter(toIntegers(value));
				// Both indices are sent as given; nothing here checks them against the array's
				// size.
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				// callSetter throws if the answer is missing, is an error, or is not a boolean;
				// the catch below turns that into false.
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				// The indices go into the log so that a failed range can be told apart from other
				// calls on the same array.
				logEntry(this.GetType().FullName + ".SetBooleanImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return false;
			}
		}
		public virtual bool SetBooleanPhysValue(bool[] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// Same selector as SetDoublePhysValue, but the elements go out as integers 0 and 1
				// rather than as doubles.
				cmd.appendParameter(toIntegers(value));
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetBooleanPhysValue(): failed -> APIError: " + e);
				return false;
			}
		}
		public virtual bool SetDoubleImplValuesRange(double[] value, int startIndex, int endIndex)
		{
			try
			{
				// The boolean, integer and long range setters use the same selector; only the
				// element type of the array item differs, doubles here.
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromIndex:toIndex:");
				cmd.appendParameter(value);
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoubleImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return false;
			}
		}
		public virtual bool SetDoublePhysValue(double[] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// The float, integer and long physical setters all end here, so setPhysValue: from
				// them always receives doubles.
				cmd.appendParameter(value);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysValue(): failed -> APIError: " + e);
				return false;
			}
		}
		public virtual bool SetDoublePhysValuesRange(double[] value, int startIndex, int endIndex)
		{
			try
			{
				// Physical ranges have only this double form; the float variant forwards here
				// after widening.
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromIndex:toIndex:");
				cmd.appendParameter(value);
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return false;
			}
		}
		/// <summary>
		/// Float values are widened and sent as doubles, as CalibrationScalarData does.
		/// </summary>
		public virtual bool SetFloatImplValuesRange(float[] value, int startIndex, int endIndex)
		{
			// Widening is exact, so 0.1f arrives as 0.100000001490116... and not as 0.1.
			return SetDoubleImplValuesRange(toDoubles(value), startIndex, endIndex);
		}
		/// <summary>
		/// The numeric physical setters all send doubles, as CalibrationScalarData does.
		/// </summary>
		public virtual bool SetFloatPhysValue(float[] value)
		{
			return SetDoublePhysValue(toDoubles(value));
		}
		public virtual bool SetFloatPhysValuesRange(float[] value, int startIndex, int endIndex)
		{
			return SetDoublePhysValuesRange(toDoubles(value), startIndex, endIndex);
		}
		public virtual bool SetImplValue(double[] value)
		{
			try
			{
				// Impl values of the whole array go out only as doubles; the COM member also
				// converts its input to double.
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValue:");
				cmd.appendParameter(value);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetImplValue(): failed -> APIError: " + e);
				return false;
			}
		}
		public virtual bool SetIntegerImplValuesRange(int[] value, int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromIndex:toIndex:");
				// Integers go out as int items with no conversion, unlike SetIntegerPhysValue,
				// which sends doubles.
				cmd.appendParameter(value);
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetIntegerImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return false;
			}
		}
		public virtual bool SetIntegerPhysValue(int[] value)
		{
			// Every int fits in a double exactly, so nothing is lost on the way to setPhysValue:.
			return SetDoublePhysValue(toDoubles(value));
		}
		public virtual bool SetLongImplValuesRange(long[] value, int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromIndex:toIndex:");
				// Longs keep their full precision here as long items, whereas SetLongPhysValue
				// turns them into doubles.
				cmd.appendParameter(value);
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetLongImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return false;
			}
		}
		/// <summary>
		/// Longs above 2^53 lose precision as doubles.
		/// </summary>
		public virtual bool SetLongPhysValue(long[] value)
		{
			return SetDoublePhysValue(toDoubles(value));
		}
		/// <summary>
		/// The size cannot exceed GetMaxSize; the tool answers false then.
		/// </summary>
		public virtual bool SetSize(int size)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setSize:");
				// The size is sent as given, with no check here for zero or negative values.
				cmd.appendParameter(size);
				return callSetter(cmd);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetSize(" + size + "): failed -> APIError: " + e);
				return false;
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Called after every successful setter. A plain array has nothing to write back;
		/// CalibrationDistributionData overrides it to update its table.
		/// </summary>
		protected internal virtual void setVal()
		{
		}

		private bool callSetter(InstanceMethodCall cmd)
		{
			call(cmd);
			// ResultBoolean reads cmd's Result. With no answer or an error answer it throws
			// ErrorResultException, and a first item other than T throws WrongResultTypeException.
			bool done = cmd.ResultBoolean;
			if (done)
			{
				// An answer of false skips setVal, so a refused write triggers no write-back in an
				// override.
				setVal();
			}
			return done;
		}

		internal static int[] toIntegers(bool[] values)
		{
			// A null input stays null, so the array writer sends an empty array with length 0 and
			// nothing fails here.
			if (values == null) return null;
			int[] result = new int[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				result[i] = values[i] ? 1 : 0;
			}
			return result;
		}

		internal static double[] toDoubles(float[] values)
		{
			if (values == null) return null;
			double[] result = new double[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				// Implicit widening: each float converts to double with its value unchanged.
				result[i] = values[i];
			}
			return result;
		}

		internal static double[] toDoubles(int[] values)
		{
			if (values == null) return null;
			double[] result = new double[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				result[i] = values[i];
			}
			return result;
		}

		internal static double[] toDoubles(long[] values)
		{
			if (values == null) return null;
			double[] result = new double[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				// Values beyond 2^53 round to the nearest double; for example, 2^53 + 1 becomes
				// 2^53.
				result[i] = values[i];
			}
			return result;
		}
		#endregion

		#region CalibrationArrayData_Dispatch Members
		/// <summary>
		/// The getters return their arrays through Adapter.ToObject; the setters take a COM array
		/// and convert it with Adapter.ToArray1Number before the typed call.
		/// </summary>
		object CalibrationArrayData_Dispatch.GetBooleanImplValuesRange(int startIndex, int endIndex)
		{
			// Each getter's typed result is wrapped for COM by Adapter.ToObject before it is
			// returned.
			return Adapter.ToObject(this.GetBooleanImplValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetBooleanPhysValue()
		{
			return Adapter.ToObject(this.GetBooleanPhysValue());
		}

		object CalibrationArrayData_Dispatch.GetDoubleImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject(this.GetDoubleImplValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetDoublePhysValue()
		{
			return Adapter.ToObject(this.GetDoublePhysValue());
		}

		object CalibrationArrayData_Dispatch.GetDoublePhysValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject(this.GetDoublePhysValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetFloatImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject(this.GetFloatImplValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetFloatPhysValue()
		{
			return Adapter.ToObject(this.GetFloatPhysValue());
		}

		object CalibrationArrayData_Dispatch.GetFloatPhysValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject(this.GetFloatPhysValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetImplValue()
		{
			return Adapter.ToObject(this.GetImplValue());
		}

		object CalibrationArrayData_Dispatch.GetIntegerImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject(this.GetIntegerImplValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetIntegerPhysValue()
		{
			return Adapter.ToObject(this.GetIntegerPhysValue());
		}

		object CalibrationArrayData_Dispatch.GetLongImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject(this.GetLongImplValuesRange(startIndex, endIndex));
		}

		object CalibrationArrayData_Dispatch.GetLongPhysValue()
		{
			return Adapter.ToObject(this.GetLongPhysValue());
		}

		bool CalibrationArrayData_Dispatch.SetBooleanImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			// The explicit member calls the virtual public setter, so an override in a subclass
			// also serves COM callers.
			return this.SetBooleanImplValuesRange(Adapter.ToArray1Number<bool>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetBooleanPhysValue(object value_Renamed)
		{
			return this.SetBooleanPhysValue(Adapter.ToArray1Number<bool>(value_Renamed));
		}

		bool CalibrationArrayData_Dispatch.SetDoubleImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetDoubleImplValuesRange(Adapter.ToArray1Number<double>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetDoublePhysValue(object value_Renamed)
		{
			return this.SetDoublePhysValue(Adapter.ToArray1Number<double>(value_Renamed));
		}

		bool CalibrationArrayData_Dispatch.SetDoublePhysValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetDoublePhysValuesRange(Adapter.ToArray1Number<double>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetFloatImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			// The COM value is converted to float, and the public method then widens it to double
			// before sending.
			return this.SetFloatImplValuesRange(Adapter.ToArray1Number<float>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetFloatPhysValue(object value_Renamed)
		{
			return this.SetFloatPhysValue(Adapter.ToArray1Number<float>(value_Renamed));
		}

		bool CalibrationArrayData_Dispatch.SetFloatPhysValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetFloatPhysValuesRange(Adapter.ToArray1Number<float>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetImplValue(object value_Renamed)
		{
			// SetImplValue has only a double form, so COM input is always converted to double.
			return this.SetImplValue(Adapter.ToArray1Number<double>(value_Renamed));
		}

		bool CalibrationArrayData_Dispatch.SetIntegerImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetIntegerImplValuesRange(Adapter.ToArray1Number<int>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetIntegerPhysValue(object value_Renamed)
		{
			// The COM value is converted to int here, then to double inside SetIntegerPhysValue
			// before it is sent.
			return this.SetIntegerPhysValue(Adapter.ToArray1Number<int>(value_Renamed));
		}

		bool CalibrationArrayData_Dispatch.SetLongImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetLongImplValuesRange(Adapter.ToArray1Number<long>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationArrayData_Dispatch.SetLongPhysValue(object value_Renamed)
		{
			// The COM value is converted to long here; SetLongPhysValue then sends doubles, so
			// values beyond 2^53 are rounded.
			return this.SetLongPhysValue(Adapter.ToArray1Number<long>(value_Renamed));
		}
		#endregion
	}
}
