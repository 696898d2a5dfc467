/*
 * Exposes a three-dimensional calibration value held by the remote tool, reading and writing it as
 * jagged arrays. Each typed method builds an InstanceMethodCall from a selector, appends any
 * values and then the six range indices, sends it with call, and reads the answer back from the
 * same command object. Getters turn the nested result collection into arrays through readCube,
 * which hands each plane to CalibrationMatrixData.readMatrix with a per-type row reader. Setters
 * merge the cube into one array through flatten before sending. Errors are caught, logged with the
 * method name and its arguments, and turned into null, false or 0. The explicit
 * CalibrationCube3Data_Dispatch members give COM clients object-typed wrappers around the typed
 * methods.
 */
using System;
using System.Collections.Generic;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Three-dimensional calibration value, for example the values of a three-D table.
	/// With ClassInterfaceType.None, COM clients see only the dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationCube3Data : CalibrationDataItem, CalibrationCube3Data_Dispatch
	{
		/// <summary>
		/// Builds the wrapper for the given element and handle; all setup happens in the base
		/// class.
		/// </summary>
		public CalibrationCube3Data(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		/// <summary>
		/// Takes its connection from an existing tool API object together with a new handle; setup
		/// again stays in the base.
		/// </summary>
		public CalibrationCube3Data(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		#region Methods
		/// <summary>
		/// The values come back as nested collections, one level per dimension. Every failure is
		/// logged and gives null; the indices go to the tool unchecked.
		/// </summary>
		public virtual bool[][][] GetBooleanImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				// The selector's six keywords take the indices as start x, y, z and then end x, y,
				// z, which is the order appendIndices receives them here. The boolean, double,
				// float, integer and long range getters all share this selector and differ only in
				// the row reader.
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				// call fills in the answer on cmd, so it has to run before ResultRemoteObject is
				// read on the next line.
				call(cmd);
				// getBooleanFromCollection turns each innermost collection into one bool row, and
				// readCube treats the outer levels as planes of rows.
				return readCube<bool>(this, cmd.ResultRemoteObject, getBooleanFromCollection);
			}
			catch (Exception e)
			{
				// All six indices go into the log line so that a failed range can be traced, and
				// the exception text is appended in full.
				logEntry(this.GetType().FullName + ".GetBooleanImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				// Here null means a failure. An empty collection from the tool comes back as an
				// empty array instead, so callers can tell the two cases apart.
				return null;
			}
		}

		/// <summary>
		/// Reads the whole physical value with no range. The selector takes no arguments, so
		/// nothing is appended before call.
		/// </summary>
		public virtual bool[][][] GetBooleanPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube<bool>(this, cmd.ResultRemoteObject, getBooleanFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetBooleanPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Builds the same request as the boolean range getter; only getDoubleFromCollection
		/// changes how each row is read.
		/// </summary>
		public virtual double[][][] GetDoubleImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return readCube<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoubleImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Reads the whole physical cube as doubles, built the same way as the boolean form.
		/// </summary>
		public virtual double[][][] GetDoublePhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Uses the phys range selector instead of the impl one; the indices are appended in the
		/// same start-then-end order.
		/// </summary>
		public virtual double[][][] GetDoublePhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return readCube<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Float rows are read by getFloatFromCollection, and the request again uses the impl range
		/// selector.
		/// </summary>
		public virtual float[][][] GetFloatImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return readCube<float>(this, cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Reads the whole physical cube with float rows.
		/// </summary>
		public virtual float[][][] GetFloatPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube<float>(this, cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Phys range read with float rows; on failure it logs and returns null, like the other
		/// range getters.
		/// </summary>
		public virtual float[][][] GetFloatPhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return readCube<float>(this, cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Delegates to the base helper and has no try block here, so any failure handling belongs
		/// to the base.
		/// </summary>
		public virtual string GetImplType()
		{
			return getImplementationType();
		}

		/// <summary>
		/// This value has only one typed form. The whole implementation value is always read as
		/// doubles, whatever type the tool reports for it.
		/// </summary>
		public virtual double[][][] GetImplValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValue");
				call(cmd);
				return readCube<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetImplValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Impl range read with integer rows through getIntegerFromCollection.
		/// </summary>
		public virtual int[][][] GetIntegerImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return readCube<int>(this, cmd.ResultRemoteObject, getIntegerFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Whole physical cube read with integer rows.
		/// </summary>
		public virtual int[][][] GetIntegerPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube<int>(this, cmd.ResultRemoteObject, getIntegerFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Impl range read with long rows through getLongFromCollection.
		/// </summary>
		public virtual long[][][] GetLongImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return readCube<long>(this, cmd.ResultRemoteObject, getLongFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Whole physical cube read with long rows.
		/// </summary>
		public virtual long[][][] GetLongPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readCube<long>(this, cmd.ResultRemoteObject, getLongFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		/// <summary>
		/// Delegates to the base helper, with no local try block, just as GetImplType does.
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
				// ResultInteger reads the answer as a plain integer rather than a remote object,
				// so no collection walk is needed.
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
				// Same pattern as GetXSize, with the y selector.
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
				// Same pattern as GetXSize, with the z selector.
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

		/// <summary>
		/// Always true for this class, so code holding a CalibrationDataItem can detect a
		/// three-dimensional value through this override.
		/// </summary>
		public override bool IsCube3()
		{
			return true;
		}

		/// <summary>
		/// The call carries only flat arrays, so every setter sends its values row after row;
		/// booleans go out as 1 and 0, and float values, like all numeric physical values, as
		/// doubles, as CalibrationScalarData does. Each setter returns the tool's answer and logs a
		/// failure as false.
		/// </summary>
		public virtual bool SetBooleanImplValuesRange(bool[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				// The values come before the indices because setImplValues: is the first keyword
				// of the selector. Appending them after the indices would put every argument in
				// the wrong slot.
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				// flatten first merges the cube into one array, then toIntegers maps each bool to
				// 1 or 0. For a 2x2x2 cube that makes eight integers, with plane 0's four first.
				cmd.appendParameter(CalibrationArrayData.toIntegers(flatten(value)));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				// The tool's own boolean answer is passed back unchanged.
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetBooleanImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Writes the whole physical value from a boolean cube, so only the values are appended and
		/// no indices follow.
		/// </summary>
		public virtual bool SetBooleanPhysValue(bool[][][] value)
		{
			try
			{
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

		/// <summary>
		/// Double values need no conversion, so the flattened array is sent as it is.
		/// </summary>
		public virtual bool SetDoubleImplValuesRange(double[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoubleImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Writes the whole physical cube from doubles with no range arguments.
		/// </summary>
		public virtual bool SetDoublePhysValue(double[][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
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

		/// <summary>
		/// Phys range write: the values go first, then the six indices, matching the selector's
		/// keyword order.
		/// </summary>
		public virtual bool SetDoublePhysValuesRange(double[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetFloatImplValuesRange(float[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Writes the whole physical value from floats widened to doubles.
		/// </summary>
		public virtual bool SetFloatPhysValue(float[][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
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

		/// <summary>
		/// Phys range write from floats, widened to doubles before the indices are appended.
		/// </summary>
		public virtual bool SetFloatPhysValuesRange(float[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatPhysValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Counterpart of GetImplValue: the whole implementation value is always written from
		/// doubles.
		/// </summary>
		public virtual bool SetImplValue(double[][][] value)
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

		/// <summary>
		/// Integer impl values go out as an integer array without conversion.
		/// </summary>
		public virtual bool SetIntegerImplValuesRange(int[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetIntegerImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetIntegerPhysValue(int[][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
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

		/// <summary>
		/// Long impl values go out as a long array, with no conversion to doubles.
		/// </summary>
		public virtual bool SetLongImplValuesRange(long[][][] value, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:zIndex:toXIndex:yIndex:zIndex:");
				cmd.appendParameter(flatten(value));
				CalibrationMatrixData.appendIndices(cmd, startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetLongImplValuesRange(" + startXIndex + "," + startYIndex + "," + startZIndex + "," + endXIndex + "," + endYIndex + "," + endZIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		/// <summary>
		/// Longs become doubles here, and magnitudes above 2^53 can round. For example,
		/// 9007199254740993 arrives as 9007199254740992.
		/// </summary>
		public virtual bool SetLongPhysValue(long[][][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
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
		/// The new size is sent as the single argument, and the tool's boolean answer is returned.
		/// The result is false after a logged failure.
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
		/// Same pattern as SetXSize, for the y dimension.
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
		/// Same pattern as SetXSize, for the z dimension.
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
		#endregion

		#region Helpers
		/// <summary>
		/// Reads the answer as a collection of planes, each read as a matrix.
		/// </summary>
		internal static T[][][] readCube<T>(SmalltalkToolAPI owner, Identifiable result, Func<OrderedCollection, T[]> readRow)
		{
			// Wrapping the result in an OrderedCollection lets the tool API list its elements, and
			// each element is the handle of one plane.
			Identifiable[] planes = owner.getRemoteObjectsFromCollection(new OrderedCollection(owner, result));
			// The outer length is the number of planes the tool returned, so an empty collection
			// gives an empty array, never null.
			T[][][] values = new T[planes.Length][][];
			for (int i = 0; i < planes.Length; i++)
			{
				// Each plane is read exactly as a two-dimensional value would be, using the same
				// row reader for every plane.
				values[i] = CalibrationMatrixData.readMatrix(owner, planes[i], readRow);
			}
			return values;
		}

		internal static T[] flatten<T>(T[][][] values)
		{
			// A null cube gives null, and the callee is left to deal with it.
			if (values == null) return null;
			List<T> flat = new List<T>();
			// Planes are appended in array order, each already merged row by row by the matrix
			// helper. Two planes of 2x3 give twelve values, with the second plane's six after the
			// first's.
			foreach (T[][] plane in values)
			{
				flat.AddRange(CalibrationMatrixData.flatten(plane));
			}
			// ToArray copies the list into a new array sized to the total count across all planes.
			return flat.ToArray();
		}
		#endregion

		#region CalibrationCube3Data_Dispatch Members
		/// <summary>
		/// The getters return their arrays through Adapter.ToObject; the setters take a COM array
		/// and convert it with Adapter.ToArray3Jagged before the typed call.
		/// </summary>
		object CalibrationCube3Data_Dispatch.GetBooleanImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// A failed typed getter hands null to Adapter.ToObject, because this wrapper has no
			// try block of its own.
			return Adapter.ToObject<bool>(this.GetBooleanImplValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		/// <summary>
		/// Wraps the whole boolean physical cube for COM, like the other getters in this region.
		/// </summary>
		object CalibrationCube3Data_Dispatch.GetBooleanPhysValue()
		{
			return Adapter.ToObject<bool>(this.GetBooleanPhysValue());
		}

		object CalibrationCube3Data_Dispatch.GetDoubleImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// The double range read is converted for COM only after the typed call returns.
			return Adapter.ToObject<double>(this.GetDoubleImplValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		object CalibrationCube3Data_Dispatch.GetDoublePhysValue()
		{
			// COM form of GetDoublePhysValue.
			return Adapter.ToObject<double>(this.GetDoublePhysValue());
		}

		object CalibrationCube3Data_Dispatch.GetDoublePhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// COM form of the double phys range getter; the indices pass through unchanged.
			return Adapter.ToObject<double>(this.GetDoublePhysValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		object CalibrationCube3Data_Dispatch.GetFloatImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// COM form of the float impl range getter.
			return Adapter.ToObject<float>(this.GetFloatImplValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		object CalibrationCube3Data_Dispatch.GetFloatPhysValue()
		{
			// COM form of GetFloatPhysValue.
			return Adapter.ToObject<float>(this.GetFloatPhysValue());
		}

		object CalibrationCube3Data_Dispatch.GetFloatPhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// COM form of the float phys range getter.
			return Adapter.ToObject<float>(this.GetFloatPhysValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		object CalibrationCube3Data_Dispatch.GetImplValue()
		{
			// Always wraps a double cube, matching the typed GetImplValue.
			return Adapter.ToObject<double>(this.GetImplValue());
		}

		object CalibrationCube3Data_Dispatch.GetIntegerImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// COM form of the integer impl range getter.
			return Adapter.ToObject<int>(this.GetIntegerImplValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		object CalibrationCube3Data_Dispatch.GetIntegerPhysValue()
		{
			// COM form of GetIntegerPhysValue.
			return Adapter.ToObject<int>(this.GetIntegerPhysValue());
		}

		object CalibrationCube3Data_Dispatch.GetLongImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// COM form of the long impl range getter.
			return Adapter.ToObject<long>(this.GetLongImplValuesRange(startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex));
		}

		object CalibrationCube3Data_Dispatch.GetLongPhysValue()
		{
			// COM form of GetLongPhysValue.
			return Adapter.ToObject<long>(this.GetLongPhysValue());
		}

		bool CalibrationCube3Data_Dispatch.SetBooleanImplValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// The COM array is turned into a jagged bool cube first, so any conversion error comes
			// from Adapter before the typed setter's try block starts.
			return this.SetBooleanImplValuesRange(Adapter.ToArray3Jagged<bool>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetBooleanPhysValue(object valCube3)
		{
			// Converts the COM array to a bool cube and writes the whole physical value.
			return this.SetBooleanPhysValue(Adapter.ToArray3Jagged<bool>(valCube3));
		}

		bool CalibrationCube3Data_Dispatch.SetDoubleImplValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// Double cube from COM, then the typed range write with the same indices.
			return this.SetDoubleImplValuesRange(Adapter.ToArray3Jagged<double>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetDoublePhysValue(object valCube3)
		{
			// Double cube from COM written as the whole physical value.
			return this.SetDoublePhysValue(Adapter.ToArray3Jagged<double>(valCube3));
		}

		bool CalibrationCube3Data_Dispatch.SetDoublePhysValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// Double cube from COM, written through the phys range selector.
			return this.SetDoublePhysValuesRange(Adapter.ToArray3Jagged<double>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetFloatImplValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// The COM array is read as floats here, and the typed setter then widens them to
			// doubles.
			return this.SetFloatImplValuesRange(Adapter.ToArray3Jagged<float>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetFloatPhysValue(object valCube3)
		{
			// Float cube from COM written as the whole physical value.
			return this.SetFloatPhysValue(Adapter.ToArray3Jagged<float>(valCube3));
		}

		bool CalibrationCube3Data_Dispatch.SetFloatPhysValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// Float cube from COM, written through the phys range selector.
			return this.SetFloatPhysValuesRange(Adapter.ToArray3Jagged<float>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetImplValue(object valCube3)
		{
			// The COM array is always read as doubles, matching the typed SetImplValue.
			return this.SetImplValue(Adapter.ToArray3Jagged<double>(valCube3));
		}

		bool CalibrationCube3Data_Dispatch.SetIntegerImplValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// Integer cube from COM, sent to the impl range without conversion.
			return this.SetIntegerImplValuesRange(Adapter.ToArray3Jagged<int>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetIntegerPhysValue(object valCube3)
		{
			// Integer cube from COM; the typed setter sends it as doubles.
			return this.SetIntegerPhysValue(Adapter.ToArray3Jagged<int>(valCube3));
		}

		bool CalibrationCube3Data_Dispatch.SetLongImplValuesRange(object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex)
		{
			// Long cube from COM, sent to the impl range as longs.
			return this.SetLongImplValuesRange(Adapter.ToArray3Jagged<long>(valCube3), startXIndex, startYIndex, startZIndex, endXIndex, endYIndex, endZIndex);
		}

		bool CalibrationCube3Data_Dispatch.SetLongPhysValue(object valCube3)
		{
			// Long cube from COM; the typed setter converts it to doubles, with the rounding noted
			// there.
			return this.SetLongPhysValue(Adapter.ToArray3Jagged<long>(valCube3));
		}
		#endregion
	}
}
