using System;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	///
	// This class can be used to retrieve the value of a measured matrix. An object
	// of this class is retrieved by the getValue method of an
	// AccessElement. You can read the physical values of a matrix with the
	// getPhysValue or the getImplValue method.
	// <p>
	// 
	// An example:
	//  
	// <table ><TD><PRE><I><font color="#B80000">&quot;get the value&quot;</font></I><br>
	//&nbsp;element := experiment getMeasureElementForAsap2Name: <b><font color="#B80000">#fmMasterUsr.usrFmIPCntPer.wRPMActivD</font></b>.  <br>
	//&nbsp;element getValueForAcquisitionRate: <b><font color="#B80000">#FamilyNoTrig_1ms</font></b>.   <br>
	//&nbsp;aMDOmatrix3 := element getValue.<br>
	//<p>
	//<I><font color="#B80000">&quot;get the x-size and y-size through the size of the physical value&quot;</font></I><br>
	//&nbsp;physicalValues := aMDOmatrix3 getPhysValue.<br>
	//&nbsp;xSize := physicalValues size.<br>
	//&nbsp;(physicalValues isEmpty) ifFalse: [ ySize := (physicalValues at: 1) size ].<br>
	//<p>
	//<I><font color="#B80000">&quot;get the x- and y-size of the implemented values&quot;</font></I><br>
	//&nbsp;xSize2 := aMDOmatrix3 getXSize.<br>
	//&nbsp;ySize2 := aMDOmatrix3 getYSize.<br>
	//<p>
	//<I><font color="#B80000">&quot;print an HTML-'table' with the physical values ...&quot;</font></I><br>
	//&nbsp;Transcript showCr: <b><font color="#B80000">'&lt;table&gt;'</font></b>.<br>
	//&nbsp;physicalValues do: [ :line | Transcript <br>
	//&nbsp;   show: <b><font color="#B80000">'&lt;tr&gt;'</font></b>; <br>
	//&nbsp;   showCr: ((line collect: [ :item | '&lt;td&gt;', (item printString: 3), '&lt;/td&gt;'])<br>
	//&nbsp;               inject: <b><font color="#B80000">''</font></b> into: [ :l :i | l, i ]);<br>
	//&nbsp;   showCr: <b><font color="#B80000">'&lt;/tr&gt;'</font></b> ].  <br>
	//&nbsp;Transcript showCr: <b><font color="#B80000">'&lt;/table&gt;&lt;br&gt;'</font></b>.<br>
	//&nbsp;&nbsp;<br>
	//</PRE></TD></table>
	//<p>
	// <font size="-1" face="Arial, Helvetica, sans-serif">Its a wrapper for VWSTInca's MDOMeasureMatrixData class</font>
	[Guid("AB423F41-CBC5-4B2C-B4DD-DD063D8AA3AD"), ComVisible(true), ProgId("Inca.MeasureMatrixData"), ClassInterface(ClassInterfaceType.None)]
	public class MeasureMatrixData : MeasureDataItem, MeasureMatrixData_Dispatch
	{
		/// <summary>
		/// Every physical-value getter returns a jagged array with one inner array per row of the
		/// engine's nested collection. Any failure gives null instead. An engine result with no
		/// rows gives an empty outer array, not null.
		/// </summary>
		protected internal ExperimentElement experimentElement;

		//Constructors supported:
		public MeasureMatrixData(Experiment e, Identifiable h) : base(e, h)
		{
		}

		public MeasureMatrixData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		public MeasureMatrixData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		///
		// Returns the value of this wrapper object in physical representation ( <em> flattened
		// representation </em> ). <br>
		// The returned values are retrieved from the ECU as they were written to the
		// Inca database
		// <p>
		// <em> Performance notice: </em>
		// <br>
		// If the element is not empty, an access to the ECU can be performed.
		// <p>
		// <strong>Example:</strong>
		// <br>
		// See class comment of MDOMeasureMatrixData
		//
		// @return the physical boolean array representation
		//
		public virtual bool[][] GetBooleanPhysValue() // Returns the value of this matrix as <tt>boolean</tt> array if the value type is <tt>BOOLEAN </tt>.
		{
			try
			{
				// This call runs before every physical read. Its return is ignored, so only its
				// side effects matter. An exception from it aborts the read, and the method
				// returns null.
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				OrderedCollection v = new OrderedCollection(this, methodCall.ResultRemoteObject);
				// The outer collection holds one remote object per row. Each row object is wrapped
				// again so its elements can be read.
				Identifiable[] v2 = getRemoteObjectsFromCollection(v);
				bool[][] v2a = new bool[v2.Length][];
				for (int i = 0; i < v2.Length; i++)
				{
					OrderedCollection v3 = new OrderedCollection(this, v2[i]);
					v2a[i] = getBooleanFromCollection(v3);
					// If one row cannot be read as booleans, the whole result becomes null, even
					// when earlier rows succeeded.
					if (v2a[i] == null)
					{
						logEntry(GetType().FullName + ".GetBooleanPhysValue() failed");
						return null;
					}
				}
				return v2a;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetBooleanPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		///
		// Returns the value of this wrapper object in physical representation ( <em> flattened
		// representation </em> ). <br>
		// The returned values are retrieved from the ECU as they were written to the
		// Inca database
		// <p>
		// <em> Performance notice: </em>
		// <br>
		// If the element is not empty, an access to the ECU can be performed.
		// <p>
		// <strong>Example:</strong>
		// <br>
		// See class comment of MDOMeasureMatrixData
		//
		// @return the physical double array representation
		//
		public virtual double[][] GetDoublePhysValue() // Returns the value of this matrix as <tt>double</tt> array if the value type is <tt>FLOAT32_IEEE </tt> or <tt>DOUBLE_IEEE </tt>.
		{
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				OrderedCollection v = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] v2 = getRemoteObjectsFromCollection(v);
				double[][] v2a = new double[v2.Length][];
				for (int i = 0; i < v2.Length; i++)
				{
					OrderedCollection v3 = new OrderedCollection(this, v2[i]);
					// Each row is tried as double first.
					v2a[i] = getDoubleFromCollection(v3);
					// Rows that the engine delivers as floats are widened element by element. The
					// widening is exact but exposes the float rounding, e.g. 0.1f becomes
					// 0.10000000149011612. One matrix may therefore mix double rows and widened
					// float rows.
					if (v2a[i] == null)
					{
						float[] v5 = getFloatFromCollection(v3);
						if (v5 == null)
						{
							// The whole matrix fails only when a row is neither double nor float.
							logEntry(GetType().FullName + ".GetDoublePhysValue() failed");
							return null;
						}
						v2a[i] = new double[v5.Length];
						for (int v5i = 0; v5i < v5.Length; v5i++)
						{
							v2a[i][v5i] = v5[v5i];
						}
					}
				}
				return v2a;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetDoublePhysValue() failed -> APIError: " + e);
			}
			return null;
		}

		///
		// Returns the value of this wrapper object in physical representation ( <em> flattened
		// representation </em> ). <br>
		// The returned values are retrieved from the ECU as they were written to the
		// Inca database
		// <p>
		// <em> Performance notice: </em>
		// <br>
		// If the element is not empty, an access to the ECU can be performed.
		// <p>
		// <strong>Example:</strong>
		// <br>
		// See class comment of MDOMeasureMatrixData
		//
		// @return the physical float array representation
		//
		public virtual float[][] GetFloatPhysValue() // Returns the value of this matrix as <tt>float</tt> array if the value type is <tt>FLOAT32_IEEE </tt>.
		{
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				OrderedCollection v = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] v2 = getRemoteObjectsFromCollection(v);
				float[][] v2a = new float[v2.Length][];
				for (int i = 0; i < v2.Length; i++)
				{
					OrderedCollection v3 = new OrderedCollection(this, v2[i]);
					// Double rows are not narrowed here; such a row makes the result null.
					// GetDoublePhysValue is the getter that accepts both kinds.
					v2a[i] = getFloatFromCollection(v3);
					if (v2a[i] == null)
					{
						logEntry(GetType().FullName + ".GetFloatPhysValue() failed");
						return null;
					}
				}
				return v2a;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetFloatPhysValue() failed -> APIError: " + e);
			}
			return null;
		}

		///
		// Returns the implementation value of this wrapper object which corresponds to the
		// layout in ECU.
		// <p>
		// <em> Performance notice: </em>
		// <br>
		// If the element is not empty, an access to the ECU can be performed.
		// <p>
		// <strong>Example:</strong>
		// <br>
		// See class comment of MDOMeasureMatrixData
		//
		// @return the implementation value of the wrapped object
		//
		public virtual double[][] GetImplValue() // Returns the implementation value of this matrix as <tt>double</tt> array.
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getImplValue");
				call(methodCall);
				OrderedCollection v = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] v2 = getRemoteObjectsFromCollection(v);
				double[][] v2a = new double[v2.Length][];
				for (int i = 0; i < v2.Length; i++)
				{
					OrderedCollection v3 = new OrderedCollection(this, v2[i]);
					// Rows must arrive as doubles. There is no float fallback, so a row of another
					// type makes the result null.
					v2a[i] = getDoubleFromCollection(v3);
					if (v2a[i] == null)
					{
						logEntry(GetType().FullName + ".GetImplValue() failed");
						return null;
					}
				}
				return v2a;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetImplValue() failed -> APIError: " + e);
			}
			return null;
		}

		///
		// Returns the value of this wrapper object in physical representation ( <em> flattened
		// representation </em> ). <br>
		// The returned values are retrieved from the ECU as they were written to the
		// Inca database
		// <p>
		// <em> Performance notice: </em>
		// <br>
		// If the element is not empty, an access to the ECU can be performed.
		// <p>
		// <strong>Example:</strong>
		// <br>
		// See class comment of MDOMeasureMatrixData
		//
		// @return the physical integer array representation
		//
		public virtual int[][] GetIntegerPhysValue() // Returns the value of this matrix as <tt>integer</tt> array if the value type is integer.
		{
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				OrderedCollection v = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] v2 = getRemoteObjectsFromCollection(v);
				int[][] v2a = new int[v2.Length][];
				for (int i = 0; i < v2.Length; i++)
				{
					OrderedCollection v3 = new OrderedCollection(this, v2[i]);
					// Only integer rows are accepted; no widening or narrowing is attempted.
					v2a[i] = getIntegerFromCollection(v3);
					if (v2a[i] == null)
					{
						logEntry(GetType().FullName + ".GetIntegerPhysValue(): failed");
						return null;
					}
				}
				return v2a;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetIntegerPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		///
		// Returns the value of this wrapper object in physical representation ( <em> flattened
		// representation </em> ). <br>
		// The returned values are retrieved from the ECU as they were written to the
		// Inca database
		// <p>
		// <em> Performance notice: </em>
		// <br>
		// If the element is not empty, an access to the ECU can be performed.
		// <p>
		// <strong>Example:</strong>
		// <br>
		// See class comment of MDOMeasureMatrixData
		//
		// @return the physical long array representation
		//
		public virtual long[][] GetLongPhysValue() // Returns the value of this matrix as <tt>long</tt> array if the value type is <tt>LONG </tt> or <tt>INTEGER</tt>.
		{
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				OrderedCollection v = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] v2 = getRemoteObjectsFromCollection(v);
				long[][] v2a = new long[v2.Length][];
				for (int i = 0; i < v2.Length; i++)
				{
					OrderedCollection v3 = new OrderedCollection(this, v2[i]);
					v2a[i] = getLongFromCollection(v3);
					if (v2a[i] == null)
					{
						// Rows that are not delivered as long are retried as int and widened.
						// Every int fits in a long, so no value changes, e.g. -5 stays -5.
						int[] v5 = getIntegerFromCollection(v3);
						if (v5 == null)
						{
							logEntry(GetType().FullName + ".GetLongPhysValue(): failed");
							return null;
						}
						v2a[i] = new long[v5.Length];
						for (int v5i = 0; v5i < v5.Length; v5i++)
						{
							v2a[i][v5i] = v5[v5i];
						}
					}
				}
				return v2a;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetLongPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		///
		// Retrieves the maximum size of the matrix.
		//
		// @return the maximum size of matrix
		//
		public int GetMaxXSize() // Retrieves the maximum size of this matrix.
		{
			try
			{
				// On failure this returns 0, the same value as a genuinely empty dimension. The
				// same holds for the other three size getters, so 0 alone does not signal an
				// error.
				InstanceMethodCall methodCall = createInstanceMethodCall("getMaxXSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetMaxXSize(): failed -> APIError: " + e);
			}
			return 0;
		}

		///
		// Retrieves the maximum size of the matrix.
		//
		// @return the maximum size of matrix
		//
		public int GetMaxYSize() // Retrieves the maximum size of this matrix.
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getMaxYSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetMaxYSize(): failed -> APIError: " + e);
			}
			return 0;
		}

		///
		// Returns the x-size of this matrix that is the width in elements of the
		// representation in columns.
		// <p>
		// The size depends on the access mode. It is the x-size of the array that results from a
		// getPhysValue message.
		// <p>
		// <em> Note: </em> This message causes a access to the ECU if the object is empty!
		//
		// @return the x-size of the matrix
		//
		public int GetXSize() // Retrieves the actual size of this matrix.
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getXSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetXSize(): failed -> APIError: " + e);
			}
			return 0;
		}

		///
		// Returns the y-size of this matrix which corresponds to the width in elements of the
		// representation in rows.
		// <p>
		// The size depends on the access mode. it is the y-size of the array that results from a
		// getPhysValue message.
		// <p>
		// <em> Note: </em> This message will cause a access to the ECU if the object is empty!
		//
		// @return the y-size of the matrix
		//
		public int GetYSize() // Retrieves the second dimension of this matrix.
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getYSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetYSize(): failed -> APIError: " + e);
			}
			return 0;
		}

		public override bool IsMatrix() // Returns true
		{
			return true;
		}

		object MeasureMatrixData_Dispatch.GetBooleanPhysValue()
		{
			// A null result from a failed read is also passed to the adapter.
			return Adapter.ToObject(GetBooleanPhysValue());
		}

		object MeasureMatrixData_Dispatch.GetDoublePhysValue()
		{
			return Adapter.ToObject(GetDoublePhysValue());
		}

		object MeasureMatrixData_Dispatch.GetFloatPhysValue()
		{
			return Adapter.ToObject(GetFloatPhysValue());
		}

		object MeasureMatrixData_Dispatch.GetImplValue()
		{
			return Adapter.ToObject(GetImplValue());
		}

		object MeasureMatrixData_Dispatch.GetIntegerPhysValue()
		{
			return Adapter.ToObject(GetIntegerPhysValue());
		}

		object MeasureMatrixData_Dispatch.GetLongPhysValue()
		{
			return Adapter.ToObject(GetLongPhysValue());
		}

		object MeasureMatrixData_Dispatch.ActivateRci2()
		{
			// ActivateRci2 is inherited; only its result is converted for COM here.
			return Adapter.ToObject(ActivateRci2());
		}
	}
}
