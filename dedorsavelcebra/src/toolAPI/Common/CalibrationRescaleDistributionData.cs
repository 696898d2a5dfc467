/*
 * Extends the distribution wrapper with physical scales. The scale getters send getPhysScales,
 * wrap the answer as an OrderedCollection and read it with a typed reader. The float, int and long
 * setters convert to doubles and pass them to SetDoublePhysScales, which sends setPhysScales:.
 * Failures are logged and become null or false. The explicit dispatch members form the COM
 * surface: scale members convert through Adapter, and the value members forward to the inherited
 * one-D typed getters and setters with the same Adapter conversions.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Distribution whose physical scales can be read and written as well as its values. It
	/// reports itself as a rescale distribution, not a distribution. With ClassInterfaceType.None,
	/// COM clients see only the dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationRescaleDistributionData : CalibrationDistributionData, CalibrationRescaleDistributionData_Dispatch
	{
		/// <summary>
		/// Both constructors only hand their arguments to CalibrationDistributionData.
		/// </summary>
		public CalibrationRescaleDistributionData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		public CalibrationRescaleDistributionData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		#region Methods
		public override bool IsDistribution()
		{
			// Although the class derives from CalibrationDistributionData, it answers false here.
			// Code that tests only IsDistribution will pass this kind by and must also ask
			// IsRescaleDistribution.
			return false;
		}

		public override bool IsRescaleDistribution()
		{
			return true;
		}

		/// <summary>
		/// All scale getters send getPhysScales and differ only in how they read the answer. Every
		/// failure is logged and gives null.
		/// </summary>
		public virtual double[] GetDoublePhysScales()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysScales");
				call(cmd);

				// The answer is wrapped with this object as owner. The reader's result is returned
				// with no null check, unlike readMatrix, so whatever getDoubleFromCollection gives
				// reaches the caller.
				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getDoubleFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysScales(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual float[] GetFloatPhysScales()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysScales");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				// The same getPhysScales answer is read as float here; the choice of getter, not
				// the call, decides the element type.
				return getFloatFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysScales(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual int[] GetIntegerPhysScales()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysScales");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				// The integer variant reads the same answer with getIntegerFromCollection.
				return getIntegerFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerPhysScales(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual long[] GetLongPhysScales()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysScales");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getLongFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongPhysScales(): failed -> APIError: " + e);
				return null;
			}
		}
		/// <summary>
		/// Returns the tool's answer and logs a failure as false.
		/// </summary>
		public virtual bool SetDoublePhysScales(double[] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysScales:");
				// The array is appended unchanged; a null array is not checked here and goes to
				// appendParameter as it is.
				cmd.appendParameter(value);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysScales(): failed -> APIError: " + e);
				return false;
			}
		}
		/// <summary>
		/// The other scale setters send doubles, as the numeric physical value setters do.
		/// </summary>
		public virtual bool SetFloatPhysScales(float[] value)
		{
			return SetDoublePhysScales(toDoubles(value));
		}
		public virtual bool SetIntegerPhysScales(int[] value)
		{
			// Every int converts to a double exactly.
			return SetDoublePhysScales(toDoubles(value));
		}
		public virtual bool SetLongPhysScales(long[] value)
		{
			// Longs above 2^53 lose precision as doubles. For example, 9007199254740993 is sent as
			// 9007199254740992.
			return SetDoublePhysScales(toDoubles(value));
		}
		#endregion

		#region CalibrationRescaleDistributionData_Dispatch Members
		object CalibrationRescaleDistributionData_Dispatch.GetDoublePhysScales()
		{
			// A failed scale read gives null, which goes to Adapter.ToObject as it is.
			return Adapter.ToObject<double>(this.GetDoublePhysScales());
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetDoublePhysScales(object value_Renamed)
		{
			// ToArray1Number converts the COM array before SetDoublePhysScales is entered, so a
			// conversion error reaches the COM caller rather than being logged as false.
			return this.SetDoublePhysScales(Adapter.ToArray1Number<double>(value_Renamed));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetFloatPhysScales()
		{
			return Adapter.ToObject<float>(this.GetFloatPhysScales());
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetFloatPhysScales(object value_Renamed)
		{
			return this.SetFloatPhysScales(Adapter.ToArray1Number<float>(value_Renamed));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetIntegerPhysScales()
		{
			return Adapter.ToObject<int>(this.GetIntegerPhysScales());
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetIntegerPhysScales(object value_Renamed)
		{
			return this.SetIntegerPhysScales(Adapter.ToArray1Number<int>(value_Renamed));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetLongPhysScales()
		{
			return Adapter.ToObject<long>(this.GetLongPhysScales());
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetLongPhysScales(object value_Renamed)
		{
			return this.SetLongPhysScales(Adapter.ToArray1Number<long>(value_Renamed));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetBooleanImplValuesRange(int startIndex, int endIndex)
		{
			// The value members use one start and one end index, with no Y index, and forward to
			// the inherited one-D methods.
			return Adapter.ToObject<bool>(this.GetBooleanImplValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetBooleanPhysValue()
		{
			return Adapter.ToObject<bool>(this.GetBooleanPhysValue());
		}

		object CalibrationRescaleDistributionData_Dispatch.GetDoubleImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject<double>(this.GetDoubleImplValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetDoublePhysValue()
		{
			return Adapter.ToObject<double>(this.GetDoublePhysValue());
		}

		object CalibrationRescaleDistributionData_Dispatch.GetDoublePhysValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject<double>(this.GetDoublePhysValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetFloatImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject<float>(this.GetFloatImplValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetFloatPhysValue()
		{
			return Adapter.ToObject<float>(this.GetFloatPhysValue());
		}

		object CalibrationRescaleDistributionData_Dispatch.GetFloatPhysValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject<float>(this.GetFloatPhysValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetImplValue()
		{
			return Adapter.ToObject<double>(this.GetImplValue());
		}

		object CalibrationRescaleDistributionData_Dispatch.GetIntegerImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject<int>(this.GetIntegerImplValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetIntegerPhysValue()
		{
			return Adapter.ToObject<int>(this.GetIntegerPhysValue());
		}

		object CalibrationRescaleDistributionData_Dispatch.GetLongImplValuesRange(int startIndex, int endIndex)
		{
			return Adapter.ToObject<long>(this.GetLongImplValuesRange(startIndex, endIndex));
		}

		object CalibrationRescaleDistributionData_Dispatch.GetLongPhysValue()
		{
			return Adapter.ToObject<long>(this.GetLongPhysValue());
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetBooleanImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			// Boolean values are also converted through ToArray1Number before the inherited setter
			// is called.
			return this.SetBooleanImplValuesRange(Adapter.ToArray1Number<bool>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetBooleanPhysValue(object value_Renamed)
		{
			return this.SetBooleanPhysValue(Adapter.ToArray1Number<bool>(value_Renamed));
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetDoubleImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetDoubleImplValuesRange(Adapter.ToArray1Number<double>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetDoublePhysValue(object value_Renamed)
		{
			return this.SetDoublePhysValue(Adapter.ToArray1Number<double>(value_Renamed));
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetDoublePhysValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetDoublePhysValuesRange(Adapter.ToArray1Number<double>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetFloatImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetFloatImplValuesRange(Adapter.ToArray1Number<float>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetFloatPhysValue(object value_Renamed)
		{
			return this.SetFloatPhysValue(Adapter.ToArray1Number<float>(value_Renamed));
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetFloatPhysValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetFloatPhysValuesRange(Adapter.ToArray1Number<float>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetImplValue(object value_Renamed)
		{
			// The implementation value is accepted from COM only as double, matching the
			// double-only GetImplValue.
			return this.SetImplValue(Adapter.ToArray1Number<double>(value_Renamed));
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetIntegerImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetIntegerImplValuesRange(Adapter.ToArray1Number<int>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetIntegerPhysValue(object value_Renamed)
		{
			return this.SetIntegerPhysValue(Adapter.ToArray1Number<int>(value_Renamed));
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetLongImplValuesRange(object value_Renamed, int startIndex, int endIndex)
		{
			return this.SetLongImplValuesRange(Adapter.ToArray1Number<long>(value_Renamed), startIndex, endIndex);
		}

		bool CalibrationRescaleDistributionData_Dispatch.SetLongPhysValue(object value_Renamed)
		{
			return this.SetLongPhysValue(Adapter.ToArray1Number<long>(value_Renamed));
		}
		#endregion
	}
}
