/*
 * Wraps a two-dimensional value held by the remote tool. Each typed method builds an instance
 * method call by selector name, appends its parameters, sends it with call and reads the typed
 * answer. Any exception is logged and turned into null, 0 or false. Getters turn the tool's nested
 * collection into a jagged array through readMatrix and a per-type row reader, while setters
 * flatten the jagged array row by row and append range indices through appendIndices. The class
 * declares no fields, so every read or write goes to the tool afresh. The explicit dispatch
 * members are the COM surface and convert arrays through Adapter before calling the typed methods.
 */
using System;
using System.Collections.Generic;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Two-dimensional calibration value, for example the values of a two-D table.
	/// With ClassInterfaceType.None, COM clients see only the dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationMatrixData : CalibrationDataItem, CalibrationMatrixData_Dispatch
	{
		/// <summary>
		/// Both constructors pass their arguments to CalibrationDataItem unchanged and add no setup
		/// of their own.
		/// </summary>
		public CalibrationMatrixData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		public CalibrationMatrixData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		#region Methods
		/// <summary>
		/// The values come back as nested collections, one level per dimension. Every failure is
		/// logged and gives null; the indices go to the tool unchecked.
		/// </summary>
		public virtual bool[][] GetBooleanImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				// The selector has four index keywords, and they are filled in argument order. The
				// caller's startXIndex, startYIndex, endXIndex and endYIndex line up with
				// fromXIndex:, yIndex:, toXIndex: and the second yIndex:, so swapping two
				// arguments at a call site swaps them in the request.
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				// If a row does not read as bool, readMatrix throws WrongResultTypeException
				// inside this try. A type mismatch therefore reaches the caller as null plus a log
				// entry, not as an exception.
				return readMatrix<bool>(this, cmd.ResultRemoteObject, getBooleanFromCollection);
			}
			catch (Exception e)
			{
				// The four indices go into the log line so that a failed range can be matched to
				// the call that asked for it.
				logEntry(this.GetType().FullName + ".GetBooleanImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual bool[][] GetBooleanPhysValue()
		{
			try
			{
				// Every typed physical getter sends the same getPhysValue selector. Only the row
				// reader passed to readMatrix decides which element type is accepted, so the
				// choice of getter must match what the tool holds.
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readMatrix<bool>(this, cmd.ResultRemoteObject, getBooleanFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetBooleanPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual double[][] GetDoubleImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				// Same range selector as the boolean variant; only getDoubleFromCollection
				// differs, and a row it cannot read makes readMatrix throw and this method return
				// null.
				return readMatrix<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoubleImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual double[][] GetDoublePhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readMatrix<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual double[][] GetDoublePhysValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				// The physical range getters use getPhysValues..., while the implementation range
				// getters use getImplValues...; both take the four indices in the same order.
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return readMatrix<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual float[][] GetFloatImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				// For float data the same implementation range selector is read with
				// getFloatFromCollection.
				return readMatrix<float>(this, cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual float[][] GetFloatPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readMatrix<float>(this, cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual float[][] GetFloatPhysValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return readMatrix<float>(this, cmd.ResultRemoteObject, getFloatFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual string GetImplType()
		{
			// Answers through the base helper getImplementationType instead of a call built here,
			// so this method has no try/catch or log entry of its own.
			return getImplementationType();
		}

		public virtual double[][] GetImplValue()
		{
			try
			{
				// The whole implementation value has only a double form. Rows that do not read as
				// double make readMatrix throw, and the catch turns that into null.
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValue");
				call(cmd);
				return readMatrix<double>(this, cmd.ResultRemoteObject, getDoubleFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetImplValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual int[][] GetIntegerImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				// Integer range reads share the implementation range selector with the other types
				// and differ only in getIntegerFromCollection.
				return readMatrix<int>(this, cmd.ResultRemoteObject, getIntegerFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual int[][] GetIntegerPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readMatrix<int>(this, cmd.ResultRemoteObject, getIntegerFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual long[][] GetLongImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromXIndex:yIndex:toXIndex:yIndex:");
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				// The long variant reads each row with getLongFromCollection.
				return readMatrix<long>(this, cmd.ResultRemoteObject, getLongFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual long[][] GetLongPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);
				return readMatrix<long>(this, cmd.ResultRemoteObject, getLongFromCollection);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual string GetPhysType()
		{
			// Like GetImplType, this delegates to a base helper, here getPhysicalType, and sends
			// no call of its own.
			return getPhysicalType();
		}

		/// <summary>
		/// The size getters give 0 on failure, the same as an empty dimension.
		/// </summary>
		public virtual int GetMaxXSize()
		{
			try
			{
				// getMaxXSize and getXSize are separate selectors. Nothing in this class relates
				// the two values or checks one against the other.
				InstanceMethodCall cmd = createInstanceMethodCall("getMaxXSize");
				call(cmd);
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetMaxXSize(): failed -> APIError: " + e);
				return 0;
			}
		}

		public virtual int GetMaxYSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getMaxYSize");
				call(cmd);
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetMaxYSize(): failed -> APIError: " + e);
				return 0;
			}
		}

		public virtual int GetXSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getXSize");
				call(cmd);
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

		public override bool IsMatrix()
		{
			// The override lets code holding a CalibrationDataItem ask whether it has a matrix
			// without casting.
			return true;
		}

		public virtual bool IsWriteProtected()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("isWriteProtected");
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".IsWriteProtected(): failed -> APIError: " + e);
				// A failed call gives false, which reads the same as "not write-protected". A
				// caller that must be sure has to look at the log.
				return false;
			}
		}

		/// <summary>
		/// The call carries only flat arrays, so every setter sends its values row after row;
		/// booleans go out as 1 and 0, and float values, like all numeric physical values, as
		/// doubles, as CalibrationScalarData does. Each setter returns the tool's answer and logs a
		/// failure as false.
		/// </summary>
		public virtual bool SetBooleanImplValuesRange(bool[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:toXIndex:yIndex:");
				// The value is flattened first and converted second. For example,
				// {{true,false},{false,true}} becomes [true,false,false,true] before toIntegers
				// runs.
				cmd.appendParameter(CalibrationArrayData.toIntegers(flatten(value)));
				// The values are appended before the indices to match the selector, whose first
				// keyword is setImplValues:.
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetBooleanImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetBooleanPhysValue(bool[][] value)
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

		public virtual bool SetDoubleImplValuesRange(double[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:toXIndex:yIndex:");
				// Double implementation values are sent as the flattened array with no conversion.
				cmd.appendParameter(flatten(value));
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoubleImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetDoublePhysValue(double[][] value)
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

		public virtual bool SetDoublePhysValuesRange(double[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromXIndex:yIndex:toXIndex:yIndex:");
				cmd.appendParameter(flatten(value));
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetDoublePhysValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetFloatImplValuesRange(float[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:toXIndex:yIndex:");
				// Float implementation values are widened to doubles after flattening; float to
				// double is exact, so no value changes.
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetFloatPhysValue(float[][] value)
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

		public virtual bool SetFloatPhysValuesRange(float[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValues:fromXIndex:yIndex:toXIndex:yIndex:");
				cmd.appendParameter(CalibrationArrayData.toDoubles(flatten(value)));
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetFloatPhysValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetImplValue(double[][] value)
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

		public virtual bool SetIntegerImplValuesRange(int[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:toXIndex:yIndex:");
				// Integer implementation values are sent as ints without conversion.
				// SetIntegerPhysValue, by contrast, converts to doubles, so the same int data
				// reaches the tool with different element types depending on the setter.
				cmd.appendParameter(flatten(value));
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetIntegerImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetIntegerPhysValue(int[][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// Integers become doubles here, and every int fits a double exactly.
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

		public virtual bool SetLongImplValuesRange(long[][] value, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setImplValues:fromXIndex:yIndex:toXIndex:yIndex:");
				// Long implementation values also go out unconverted, as longs.
				cmd.appendParameter(flatten(value));
				appendIndices(cmd, startXIndex, startYIndex, endXIndex, endYIndex);
				call(cmd);
				return cmd.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetLongImplValuesRange(" + startXIndex + "," + startYIndex + "," + endXIndex + "," + endYIndex + "): failed -> APIError: " + e);
				return false;
			}
		}

		public virtual bool SetLongPhysValue(long[][] value)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setPhysValue:");
				// Long physical values become doubles, which hold integers exactly only up to
				// 2^53. A long of 9007199254740993 would arrive as 9007199254740992.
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

		public virtual bool SetXSize(int xSize)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setXSize:");
				// The size is sent as given. This class checks no range, so 0 or a negative size
				// reaches the tool and its answer decides the result.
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
		#endregion

		#region Helpers
		/// <summary>
		/// The start indices go first, then the end indices, in axis order.
		/// </summary>
		internal static void appendIndices(InstanceMethodCall cmd, params int[] indices)
		{
			// With params, the call sites pass the four indices as separate arguments; they are
			// appended one parameter each, in exactly the order given.
			foreach (int index in indices)
			{
				cmd.appendParameter(index);
			}
		}

		/// <summary>
		/// Reads the answer as a collection of rows and each row with readRow. A row of another
		/// type throws WrongResultTypeException. The cubes read their planes with it too.
		/// </summary>
		internal static T[][] readMatrix<T>(SmalltalkToolAPI owner, Identifiable result, Func<OrderedCollection, T[]> readRow)
		{
			// The answer is wrapped as a collection owned by owner, and its elements are taken as
			// the row handles.
			Identifiable[] rows = owner.getRemoteObjectsFromCollection(new OrderedCollection(owner, result));
			// An answer with no rows gives a zero-length outer array, not null.
			T[][] values = new T[rows.Length][];
			for (int i = 0; i < rows.Length; i++)
			{
				// Each row handle is wrapped in its own OrderedCollection with the same owner
				// before the typed reader sees it.
				values[i] = readRow(new OrderedCollection(owner, rows[i]));
				if (values[i] == null)
				{
					// The message names the row and the CLR type name. A bad third row read as
					// float gives "row 2 is not Single"; read as double it gives "row 2 is not
					// Double".
					throw new WrongResultTypeException("row " + i + " is not " + typeof(T).Name);
				}
			}
			return values;
		}

		internal static T[] flatten<T>(T[][] values)
		{
			// A null matrix passes through as null. What the setters do with it then depends on
			// the converter or appendParameter.
			if (values == null) return null;
			List<T> flat = new List<T>();
			// Rows are joined in order and their lengths are not kept. {{1,2},{3,4,5}} becomes
			// [1,2,3,4,5], and the tool sees only five values plus any indices. A null row makes
			// AddRange throw ArgumentNullException, which the calling setter logs and answers with
			// false.
			foreach (T[] row in values)
			{
				flat.AddRange(row);
			}
			return flat.ToArray();
		}
		#endregion

		#region CalibrationMatrixData_Dispatch Members
		/// <summary>
		/// The getters return their arrays through Adapter.ToObject; the setters take a COM array
		/// and convert it with Adapter.ToArray2Jagged before the typed call.
		/// </summary>
		object CalibrationMatrixData_Dispatch.GetBooleanImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			// A failed typed getter gives null, and that null is handed to Adapter.ToObject as it
			// is.
			return Adapter.ToObject<bool>(this.GetBooleanImplValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetBooleanPhysValue()
		{
			return Adapter.ToObject<bool>(this.GetBooleanPhysValue());
		}

		object CalibrationMatrixData_Dispatch.GetDoubleImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return Adapter.ToObject<double>(this.GetDoubleImplValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetDoublePhysValue()
		{
			return Adapter.ToObject<double>(this.GetDoublePhysValue());
		}

		object CalibrationMatrixData_Dispatch.GetDoublePhysValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return Adapter.ToObject<double>(this.GetDoublePhysValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetFloatImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return Adapter.ToObject<float>(this.GetFloatImplValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetFloatPhysValue()
		{
			return Adapter.ToObject<float>(this.GetFloatPhysValue());
		}

		object CalibrationMatrixData_Dispatch.GetFloatPhysValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return Adapter.ToObject<float>(this.GetFloatPhysValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetImplValue()
		{
			return Adapter.ToObject<double>(this.GetImplValue());
		}

		object CalibrationMatrixData_Dispatch.GetIntegerImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return Adapter.ToObject<int>(this.GetIntegerImplValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetIntegerPhysValue()
		{
			return Adapter.ToObject<int>(this.GetIntegerPhysValue());
		}

		object CalibrationMatrixData_Dispatch.GetLongImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return Adapter.ToObject<long>(this.GetLongImplValuesRange(startXIndex, startYIndex, endXIndex, endYIndex));
		}

		object CalibrationMatrixData_Dispatch.GetLongPhysValue()
		{
			return Adapter.ToObject<long>(this.GetLongPhysValue());
		}

		bool CalibrationMatrixData_Dispatch.SetBooleanImplValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			// ToArray2Jagged runs before the typed setter is entered, outside that setter's try. A
			// conversion error therefore reaches the COM caller instead of being logged as false.
			return this.SetBooleanImplValuesRange(Adapter.ToArray2Jagged<bool>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetBooleanPhysValue(object value_Renamed)
		{
			return this.SetBooleanPhysValue(Adapter.ToArray2Jagged<bool>(value_Renamed));
		}

		bool CalibrationMatrixData_Dispatch.SetDoubleImplValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return this.SetDoubleImplValuesRange(Adapter.ToArray2Jagged<double>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetDoublePhysValue(object value_Renamed)
		{
			return this.SetDoublePhysValue(Adapter.ToArray2Jagged<double>(value_Renamed));
		}

		bool CalibrationMatrixData_Dispatch.SetDoublePhysValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return this.SetDoublePhysValuesRange(Adapter.ToArray2Jagged<double>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetFloatImplValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return this.SetFloatImplValuesRange(Adapter.ToArray2Jagged<float>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetFloatPhysValue(object value_Renamed)
		{
			return this.SetFloatPhysValue(Adapter.ToArray2Jagged<float>(value_Renamed));
		}

		bool CalibrationMatrixData_Dispatch.SetFloatPhysValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return this.SetFloatPhysValuesRange(Adapter.ToArray2Jagged<float>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetImplValue(object value_Renamed)
		{
			// As with GetImplValue, the whole implementation value is converted only as double.
			return this.SetImplValue(Adapter.ToArray2Jagged<double>(value_Renamed));
		}

		bool CalibrationMatrixData_Dispatch.SetIntegerImplValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return this.SetIntegerImplValuesRange(Adapter.ToArray2Jagged<int>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetIntegerPhysValue(object value_Renamed)
		{
			return this.SetIntegerPhysValue(Adapter.ToArray2Jagged<int>(value_Renamed));
		}

		bool CalibrationMatrixData_Dispatch.SetLongImplValuesRange(object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex)
		{
			return this.SetLongImplValuesRange(Adapter.ToArray2Jagged<long>(value_Renamed), startXIndex, startYIndex, endXIndex, endYIndex);
		}

		bool CalibrationMatrixData_Dispatch.SetLongPhysValue(object value_Renamed)
		{
			return this.SetLongPhysValue(Adapter.ToArray2Jagged<long>(value_Renamed));
		}
		#endregion
	}
}
