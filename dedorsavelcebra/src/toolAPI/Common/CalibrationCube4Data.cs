/*
 * Reads and writes a four-dimensional calibration value held by the tool. Each operation builds
 * one InstanceMethodCall, sends it with call, and reads the typed result back from the command.
 * Readers turn the returned nested collection into jagged arrays through readCube4, which hands
 * each inner part to CalibrationCube3Data.readCube. Writers go the other way through flatten,
 * which joins the output of CalibrationCube3Data.flatten for each part. Range operations add eight
 * indices through CalibrationMatrixData.appendIndices after any value parameter, and each reader,
 * writer and size operation catches its own exceptions, logs them with logEntry and answers null,
 * 0 or false.
 */
using System;
using System.Collections.Generic;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Four-dimensional calibration value, for example the values of a four-D table. The fourth
	/// axis is called Z2 here and 4 in the tool's size selectors, as in CalibrationFourDTableData.
	/// With ClassInterfaceType.None, COM clients see only the dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationCube4Data : CalibrationDataItem, CalibrationCube4Data_Dispatch
	{
		/// <summary>
		/// Both constructors hand their arguments unchanged to CalibrationDataItem and do nothing
		/// of their own. This one starts from an ExperimentElement and an Identifiable handle.
		/// </summary>
		public CalibrationCube4Data(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		/// <summary>
		/// Builds the object from an existing SmalltalkToolAPI handle and a new handle, with no
		/// work beyond the base constructor.
		/// </summary>
		public CalibrationCube4Data(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		#region Methods
		/// <summary>
		/// The values come back as nested collections, one level per dimension. Every failure is
		/// logged and gives null; the indices go to the tool unchecked.
		/// </summary>
		public virtual bool[][][][] GetBooleanImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			// The whole exchange sits in one try, so building the request, the call itself and
			// converting the result all end in the same log entry and null when they throw.
			try
			{
				// Every typed impl range getter sends this same selector. Only the row reader
				// handed to readCube4 decides the C# element type, so the conversion to bool,
				// double, float, int or long happens on this side.
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				// The four start indices go before the four end indices, each group in X, Y, Z, Z2
				// order, matching the keyword order of the selector.
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				// The result is taken from cmd itself, so it is read only after call has returned.
				call(cmd);
				// getBooleanFromCollection turns each innermost collection into a bool row, and
				// readCube4 builds the three outer levels around those rows.
				return readCube4<bool>(cmd.ResultRemoteObject, getBooleanFromCollection);
			}
			catch (Exception e)
			{
				// All eight indices are written into the log entry, so the requested range can be
				// seen from the log alone.
				logEntry(this.GetType().FullName + ".GetBooleanImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Reads the whole physical value with no indices. The other whole physical value getters
		/// send the same getPhysValue selector and differ only in the row reader.
		/// </summary>
		public virtual bool[][][][] GetBooleanPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube4<bool>(cmd.ResultRemoteObject, getBooleanFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetBooleanPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Same request as the boolean range getter, with each row read through
		/// getDoubleFromCollection.
		/// </summary>
		public virtual double[][][][] GetDoubleImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return readCube4<double>(cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoubleImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual double[][][][] GetDoublePhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube4<double>(cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Physical range read. It differs from the impl range getters only in its selector, which
		/// names phys values instead of impl values.
		/// </summary>
		public virtual double[][][][] GetDoublePhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return readCube4<double>(cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Same impl range request again, with rows read through getFloatFromCollection.
		/// </summary>
		public virtual float[][][][] GetFloatImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return readCube4<float>(cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual float[][][][] GetFloatPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube4<float>(cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual float[][][][] GetFloatPhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return readCube4<float>(cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Delegates to the base getImplementationType with no try here, so this method adds no
		/// logging or fallback value of its own.
		/// </summary>
		public virtual string GetImplType()
		{
			return getImplementationType();
		}

		/// <summary>
		/// The whole impl value has only this double getter, whereas the whole physical value has
		/// boolean, double, float, integer and long getters.
		/// </summary>
		public virtual double[][][][] GetImplValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValue");
				call(cmd);
				return readCube4<double>(cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetImplValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Integer variant of the impl range read, with rows read through getIntegerFromCollection.
		/// </summary>
		public virtual int[][][][] GetIntegerImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return readCube4<int>(cmd.ResultRemoteObject, getIntegerFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual int[][][][] GetIntegerPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube4<int>(cmd.ResultRemoteObject, getIntegerFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Long variant of the impl range read, with rows read through getLongFromCollection.
		/// </summary>
		public virtual long[][][][] GetLongImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return readCube4<long>(cmd.ResultRemoteObject, getLongFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual long[][][][] GetLongPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube4<long>(cmd.ResultRemoteObject, getLongFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Like GetImplType, this passes straight to the base method and has no try of its own.
		/// </summary>
		public virtual string GetPhysType()
		{
			return getPhysicalType();
		}

		/// <summary>
		/// The size getters give 0 on failure, the same as an empty dimension.
		/// </summary>
		public virtual int GetXSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getXSize");
				call(cmd);
				// ResultInteger is read only after call and is passed on without any range check,
				// so a size of 0 from the tool looks the same as a failure.
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetXSize(): failed -> APIError: " + e);
				return 0;
			}
		}

		public virtual int GetYSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getYSize");
				call(cmd);
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetYSize(): failed -> APIError: " + e);
				return 0;
			}
		}

		public virtual int GetZSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getZSize");
				call(cmd);
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetZSize(): failed -> APIError: " + e);
				return 0;
			}
		}

		public virtual int GetZ2Size()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("get4Size");
				call(cmd);
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetZ2Size(): failed -> APIError: " + e);
				return 0;
			}
		}

		/// <summary>
		/// Always true for this class, so code holding a CalibrationDataItem gets true from this
		/// override for a four-dimensional value.
		/// </summary>
		public override bool IsCube4()
		{
			return true;
		}

		/// <summary>
		/// The call carries only flat arrays, so every setter sends its values row after row;
		/// booleans go out as 1 and 0, and float values, like all numeric physical values, as
		/// doubles, as CalibrationScalarData does. Each setter returns the tool's answer and logs a
		/// failure as false.
		/// </summary>
		public virtual bool SetBooleanImplValuesRange(bool[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				// The values keyword comes first in this selector, so the value parameter is
				// appended before appendIndices adds the eight indices.
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				// flatten lays the cubes out one after another. For example, if value[0] flattens
				// to 3 entries and value[1] to 3, the array has 6 entries, with value[0]'s first.
				cmd.appendParameter(CalibrationArrayData.toIntegers(flatten(value)));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				// ResultBoolean is the tool's own answer, so false here can mean a refusal by the
				// tool, while a thrown failure also gives false through the catch.
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetBooleanImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetBooleanPhysValue(bool[][][][] value)
		{
			try
			{
				// Whole physical value write. It shares the setPhysValue selector with the other
				// typed physical setters, which differ only in how they convert the flat array.
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				cmd.appendParameter(CalibrationArrayData.toIntegers(flatten(value)));
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetBooleanPhysValue(): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetDoubleImplValuesRange(double[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				// Doubles go out as they are, with no conversion after flatten.
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoubleImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetDoublePhysValue(double[][][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// Sent unconverted, like the double range setters.
				cmd.appendParameter(flatten(value));
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysValue(): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetDoublePhysValuesRange(double[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				// Same value-then-indices order as the impl range setters, under the physical
				// selector.
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetFloatImplValuesRange(float[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetFloatPhysValue(float[][][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// The float array is widened to doubles after flattening, as in the float range
				// setters.
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatPhysValue(): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetFloatPhysValuesRange(float[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatPhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// The whole impl value is written only as doubles, sent without conversion and matching
		/// the single GetImplValue getter.
		/// </summary>
		public virtual bool SetImplValue(double[][][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValue:");
				cmd.appendParameter(flatten(value));
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetImplValue(): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetIntegerImplValuesRange(int[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				// Integer impl values go out as an int array, whereas SetIntegerPhysValue converts
				// its values to doubles first.
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetIntegerImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetIntegerPhysValue(int[][][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// Converted to doubles here, unlike the int array sent by
				// SetIntegerImplValuesRange.
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetIntegerPhysValue(): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetLongImplValuesRange(long[][][][] value, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:z2Index:toXIndex:yIndex:zIndex:z2Index:");
				// Long impl values go out as a long array with no conversion, the same pattern as
				// the integer impl range setter.
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetLongImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + startZ2Index + "," + endXIndex + "," + endYIndex + "," + endZIndex + "," + endZ2Index + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetLongPhysValue(long[][][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// Longs are converted to doubles before sending, as with the other numeric
				// physical setters.
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetLongPhysValue(): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Each axis is resized by its own call. Each call returns the tool's boolean, and a thrown
		/// failure also gives false.
		/// </summary>
		public virtual bool SetXSize(int xSize)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setXSize:");
				cmd.appendParameter(xSize);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetXSize(" + xSize + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Same pattern as SetXSize, for the Y axis.
		/// </summary>
		public virtual bool SetYSize(int ySize)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setYSize:");
				cmd.appendParameter(ySize);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetYSize(" + ySize + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Same pattern as SetXSize, for the Z axis.
		/// </summary>
		public virtual bool SetZSize(int zSize)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setZSize:");
				cmd.appendParameter(zSize);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetZSize(" + zSize + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Same pattern for the fourth axis, under its own selector.
		/// </summary>
		public virtual bool SetZ2Size(int z2Size)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("set4Size:");
				cmd.appendParameter(z2Size);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetZ2Size(" + z2Size + "): failed -> APIError: " + e);
				return false;
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Converts the result handle into a jagged array whose outer length is the number of
		/// remote objects in the returned collection. An empty collection gives an empty outer
		/// array, not null, so callers can still tell an empty result from a failure.
		/// </summary>
		private T[][][][] readCube4<T>(Identifiable result, Func<OrderedCollection, T[]> readRow)
		{
			// getRemoteObjectsFromCollection yields one handle per outer element. For example,
			// three handles give values of length 3, with each entry filled in by the loop below.
			Identifiable[] cubes = getRemoteObjectsFromCollection(new OrderedCollection(this, result));
			T[][][][] values = new T[cubes.Length][][][];
			for (int i = 0; i < cubes.Length; i++)
			{
				// The row reader is passed through unchanged, so the element type of every level
				// is fixed by the public getter that started the read.
				values[i] = CalibrationCube3Data.readCube(this, cubes[i], readRow);
			}
			return values;
		}

		/// <summary>
		/// Joins the cubes in outer-index order, each laid out as CalibrationCube3Data.flatten
		/// orders it. For two cubes giving 4 entries each, the result has 8 entries and the second
		/// cube starts at index 4.
		/// </summary>
		private static T[] flatten<T>(T[][][][] values)
		{
			// A null outer array gives null rather than an empty array. An empty outer array gives
			// an empty one.
			if (values == null) return null;
			// The list grows as each cube is appended, so cubes of different sizes are joined
			// without first counting a total length.
			List<T> flat = new List<T>();
			foreach (T[][][] cube in values)
			{
				flat.AddRange(CalibrationCube3Data.flatten(cube));
			}
			// The tool's side gets no shape information from this array. Only the flat order and,
			// for range setters, the indices describe where the values go.
			return flat.ToArray();
		}
		#endregion

		#region CalibrationCube4Data_Dispatch Members
		/// <summary>
		/// The getters return their arrays through Adapter.ToObject; the setters take a COM array
		/// and convert it with Adapter.ToArray4Jagged before the typed call.
		/// </summary>
		object CalibrationCube4Data_Dispatch.GetBooleanImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			// Whatever the typed getter returns, including null after a logged failure, goes to
			// Adapter.ToObject unchanged.
			return Adapter.ToObject<bool>(this.GetBooleanImplValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetBooleanPhysValue()
		{
			// Same wrapping for the whole physical value, with the bool element type given to
			// Adapter.ToObject.
			return Adapter.ToObject<bool>(this.GetBooleanPhysValue());
		}

		object CalibrationCube4Data_Dispatch.GetDoubleImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return Adapter.ToObject<double>(this.GetDoubleImplValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetDoublePhysValue()
		{
			// The element type handed to Adapter.ToObject matches the typed getter's array type,
			// here double.
			return Adapter.ToObject<double>(this.GetDoublePhysValue());
		}

		object CalibrationCube4Data_Dispatch.GetDoublePhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return Adapter.ToObject<double>(this.GetDoublePhysValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetFloatImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return Adapter.ToObject<float>(this.GetFloatImplValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetFloatPhysValue()
		{
			return Adapter.ToObject<float>(this.GetFloatPhysValue());
		}

		object CalibrationCube4Data_Dispatch.GetFloatPhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return Adapter.ToObject<float>(this.GetFloatPhysValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetImplValue()
		{
			// The whole impl value is exposed to COM only as double, like its typed getter.
			return Adapter.ToObject<double>(this.GetImplValue());
		}

		object CalibrationCube4Data_Dispatch.GetIntegerImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return Adapter.ToObject<int>(this.GetIntegerImplValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetIntegerPhysValue()
		{
			return Adapter.ToObject<int>(this.GetIntegerPhysValue());
		}

		object CalibrationCube4Data_Dispatch.GetLongImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return Adapter.ToObject<long>(this.GetLongImplValuesRange(startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index));
		}

		object CalibrationCube4Data_Dispatch.GetLongPhysValue()
		{
			return Adapter.ToObject<long>(this.GetLongPhysValue());
		}

		bool CalibrationCube4Data_Dispatch.SetBooleanImplValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			// The COM array is converted before the typed setter runs. An exception from
			// Adapter.ToArray4Jagged therefore occurs outside that setter's try and is not logged
			// or turned into false here.
			return this.SetBooleanImplValuesRange(Adapter.ToArray4Jagged<bool>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetBooleanPhysValue(object valCube4)
		{
			// The element type given to Adapter.ToArray4Jagged must match the typed setter's
			// parameter, here bool.
			return this.SetBooleanPhysValue(Adapter.ToArray4Jagged<bool>(valCube4));
		}

		bool CalibrationCube4Data_Dispatch.SetDoubleImplValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return this.SetDoubleImplValuesRange(Adapter.ToArray4Jagged<double>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetDoublePhysValue(object valCube4)
		{
			return this.SetDoublePhysValue(Adapter.ToArray4Jagged<double>(valCube4));
		}

		bool CalibrationCube4Data_Dispatch.SetDoublePhysValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return this.SetDoublePhysValuesRange(Adapter.ToArray4Jagged<double>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetFloatImplValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return this.SetFloatImplValuesRange(Adapter.ToArray4Jagged<float>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetFloatPhysValue(object valCube4)
		{
			return this.SetFloatPhysValue(Adapter.ToArray4Jagged<float>(valCube4));
		}

		bool CalibrationCube4Data_Dispatch.SetFloatPhysValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return this.SetFloatPhysValuesRange(Adapter.ToArray4Jagged<float>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetImplValue(object valCube4)
		{
			// SetImplValue takes only doubles, so the COM array is converted with the double
			// element type.
			return this.SetImplValue(Adapter.ToArray4Jagged<double>(valCube4));
		}

		bool CalibrationCube4Data_Dispatch.SetIntegerImplValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			// Integer impl values reach the typed setter as ints and are sent as ints from there.
			return this.SetIntegerImplValuesRange(Adapter.ToArray4Jagged<int>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetIntegerPhysValue(object valCube4)
		{
			return this.SetIntegerPhysValue(Adapter.ToArray4Jagged<int>(valCube4));
		}

		bool CalibrationCube4Data_Dispatch.SetLongImplValuesRange(object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index)
		{
			return this.SetLongImplValuesRange(Adapter.ToArray4Jagged<long>(valCube4), startXIndex, startYIndex, startZIndex, startZ2Index, endXIndex, endYIndex, endZIndex, endZ2Index);
		}

		bool CalibrationCube4Data_Dispatch.SetLongPhysValue(object valCube4)
		{
			// Long physical values are converted here to a long jagged array, then to doubles
			// inside SetLongPhysValue.
			return this.SetLongPhysValue(Adapter.ToArray4Jagged<long>(valCube4));
		}
		#endregion
	}
}
