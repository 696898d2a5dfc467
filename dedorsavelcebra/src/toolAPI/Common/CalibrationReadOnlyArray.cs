/*
 * Reads the values of a remote read-only calibration array, either whole or by index range, in
 * implementation or physical form. Each reply is wrapped as an OrderedCollection and converted
 * into a typed .NET array by the base class's collection helpers. Every read follows the same
 * order on one command object: createInstanceMethodCall, then call, then result access. When a
 * typed read raises WrongResultTypeException, the double getters retry as float reads and the long
 * getters retry as integer reads, then widen the result element by element. Failures are logged
 * and returned as null, 0 or false instead of thrown. The dispatch members forward to these
 * getters for COM clients.
 */
using System;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common 
{
	/// <summary>
	/// ClassInterfaceType.None means COM reaches this class only through the interfaces it
	/// implements; the ProgId allows creation by name.
	/// </summary>
	[System.Runtime.InteropServices.Guid("FB3782FA-8DDA-4C52-AAAC-54E598A6077E")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("Inca.CalibrationReadOnlyArray")]
	public class CalibrationReadOnlyArray
		: CalibrationDataItem, CalibrationReadOnlyArray_Dispatch
	{
		public CalibrationReadOnlyArray(Experiment e, de.dorsavel.types.Identifiable h) : base(e, h) { }
		public CalibrationReadOnlyArray(ExperimentDataItem di, de.dorsavel.types.Identifiable h) : base(di, h) { }
		public CalibrationReadOnlyArray(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationReadOnlyArray(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		#region Methods
		/// <summary>
		/// All typed range reads send this same selector, and the element type is decided only by
		/// the collection helper that converts the reply. This method has no retry, so any
		/// exception from the call or the conversion ends in the log and null. The indices are
		/// passed to the remote side without any check here.
		/// </summary>
		public virtual bool[] GetBooleanImplValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				// The reply is wrapped as an ordered collection bound to this instance before
				// getBooleanFromCollection turns it into bool[].
				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getBooleanFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetBooleanImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual bool[] GetBooleanPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getBooleanFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetBooleanPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual double[] GetDoubleImplValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				// A WrongResultTypeException from here or from the call above goes to the float
				// retry below. That catch must stay ahead of the general Exception catch, because
				// C# rejects a derived-type catch placed after its base.
				return getDoubleFromCollection(res);
			}
			catch (WrongResultTypeException)
			{
				// may be it's a float we get??
				float[] floatValues= GetFloatImplValuesRange(startIndex, endIndex);
				// The retry sends the same selector again through GetFloatImplValuesRange, which
				// costs a second round trip. If that read fails it has already logged its own
				// entry, and this line adds a second entry under the double method's name.
				if (floatValues == null)
				{
					logEntry(this.GetType().FullName + ".GetDoubleImplValuesRange(" + startIndex + "," + endIndex + ") failed()");
					return null;
				}
				// Each float widens to double exactly, so a stored 0.1f comes back as
				// 0.100000001490116..., which is the float's value rather than the decimal 0.1.
				double[] doubleValues = new double[floatValues.Length];
				for (int i = 0; i < floatValues.Length; i++)
				{
					doubleValues[i] = floatValues[i];
				}
				return doubleValues;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoubleImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual double[] GetDoublePhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getDoubleFromCollection(res);
			}
			catch (WrongResultTypeException)
			{
				// may be it's a float we get??
				float[] floatValues = GetFloatPhysValue();
				// Same float retry as the range read, here through GetFloatPhysValue, which reuses
				// the whole-array getPhysValue selector.
				if (floatValues == null)
				{
					logEntry(this.GetType().FullName + ".GetDoublePhysValue failed()");
					return null;
				}
				double[] doubleValues = new double[floatValues.Length];
				for (int i = 0; i < floatValues.Length; i++)
				{
					doubleValues[i] = floatValues[i];
				}
				return doubleValues;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual double[] GetDoublePhysValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getDoubleFromCollection(res);
			}
			catch (WrongResultTypeException)
			{
				// may be it's a float we get??
				float[] floatValues = GetFloatPhysValuesRange(startIndex, endIndex);
				// Retries through GetFloatPhysValuesRange with the same indices; a null result
				// there is logged again under this method's name.
				if (floatValues == null)
				{
					logEntry(this.GetType().FullName + ".GetDoublePhysValuesRange(" + startIndex + "," + endIndex + ") failed()");
					return null;
				}
				double[] doubleValues = new double[floatValues.Length];
				for (int i = 0; i < floatValues.Length; i++)
				{
					doubleValues[i] = floatValues[i];
				}
				return doubleValues;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDoublePhysValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		/// <summary>
		/// The float, integer and boolean reads have no retry of their own. The double and long
		/// getters fall back onto them, so any change to these methods also changes those
		/// fallbacks.
		/// </summary>
		public virtual float[] GetFloatImplValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getFloatFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual float[] GetFloatPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getFloatFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual float[] GetFloatPhysValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getFloatFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFloatPhysValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual string GetImplType()
		{
			return getImplementationType();
		}
		/// <summary>
		/// Gets the complete implementation value as an array.
		/// </summary>
		/// <returns>
		/// the complete implementation value as an array
		/// </returns>
		public virtual double[] GetImplValue()
		{
			try
			{
				// Unlike the other double getters, this whole-array read has no float retry: a
				// WrongResultTypeException falls into the general catch and the method returns
				// null.
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValue");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getDoubleFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetImplValue(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual int[] GetIntegerImplValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getIntegerFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual int[] GetIntegerPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getIntegerFromCollection(res);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetIntegerPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual long[] GetLongImplValuesRange(int startIndex, int endIndex)
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getImplValuesFromIndex:toIndex:");
				cmd.appendParameter(startIndex);
				cmd.appendParameter(endIndex);
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getLongFromCollection(res);
			}
			catch (WrongResultTypeException)
			{
				// maybe it's a int;
				int[] intValues = GetIntegerImplValuesRange(startIndex, endIndex);
				// The integer retry sends the same range selector again; a null intValues means
				// that read failed and has already logged.
				if (intValues == null)
				{
					logEntry(this.GetType().FullName + ".GetLongImplValuesRange(" + startIndex + "," + endIndex + "): failed");
					return null;
				}
				long[] longValues = new long[intValues.Length];
				for (int i = 0; i < intValues.Length; i++)
				{
					// Widening int to long is exact, so -5 stays -5 and int.MinValue keeps its
					// sign and value.
					longValues[i] = intValues[i];
				}
				return longValues;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongImplValuesRange(" + startIndex + "," + endIndex + "): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual long[] GetLongPhysValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getPhysValue");
				call(cmd);

				OrderedCollection res = new OrderedCollection(this, cmd.ResultRemoteObject);
				return getLongFromCollection(res);
			}
			catch (WrongResultTypeException)
			{
				// maybe it's a int
				int[] intValues = GetIntegerPhysValue();
				// Falls back on GetIntegerPhysValue, which reuses the getPhysValue selector; the
				// null case is logged a second time here.
				if (intValues == null)
				{
					logEntry(this.GetType().FullName + ".GetLongPhysValue(): failed");
					return null;
				}
				long[] longValues = new long[intValues.Length];
				for (int i = 0; i < intValues.Length; i++)
				{
					longValues[i] = intValues[i];
				}
				return longValues;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetLongPhysValue(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual int GetMaxSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getMaxSize");
				call(cmd);

				// The size is read from the reply as an integer after the call completes.
				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetMaxSize(): failed -> APIError: " + e);
				// A return of 0 after a failure cannot be told apart from a reported maximum of
				// zero; only the log shows the difference.
				return 0;
			}
		}
		public virtual string GetPhysType()
		{
			return getPhysicalType();
		}
		public virtual int GetSize()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getSize");
				call(cmd);

				return cmd.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetSize(): failed -> APIError: " + e);
				// As with GetMaxSize, a failed read returns 0, which looks the same as an empty
				// array.
				return 0;
			}
		}

		/// <summary>
		/// Fixed type answer overriding CalibrationDataItem; CalibrationReadOnlyDistributionData
		/// overrides it again to return false.
		/// </summary>
		public override bool IsArray()
		{
		    return true;
		}

		/// <summary>
		/// Always true for this class and its subclasses unless they override it, whatever
		/// IsWriteProtected reports.
		/// </summary>
		public override bool IsReadOnly()
		{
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
				// A failed query returns false, the same answer as an item that is not
				// write-protected.
				return false;
			}
		}
		#endregion

        #region CalibrationReadOnlyArray_Dispatch Members
        /// <summary>
        /// Each dispatch member below forwards to the public getter of the same name, so the retry
        /// and null-on-failure rules apply unchanged. The typed array is passed to Adapter.ToObject
        /// because the dispatch interface returns object.
        /// </summary>
        object CalibrationReadOnlyArray_Dispatch.GetBooleanImplValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetBooleanImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetBooleanPhysValue()
        {
			return Adapter.ToObject(this.GetBooleanPhysValue());
        }

        object CalibrationReadOnlyArray_Dispatch.GetDoubleImplValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetDoubleImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetDoublePhysValue()
        {
			return Adapter.ToObject(this.GetDoublePhysValue());
        }

        object CalibrationReadOnlyArray_Dispatch.GetDoublePhysValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetDoublePhysValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetFloatImplValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetFloatImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetFloatPhysValue()
        {
			return Adapter.ToObject(this.GetFloatPhysValue());
        }

        object CalibrationReadOnlyArray_Dispatch.GetFloatPhysValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetFloatPhysValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetImplValue()
        {
			return Adapter.ToObject(this.GetImplValue());
        }

        object CalibrationReadOnlyArray_Dispatch.GetIntegerImplValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetIntegerImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetIntegerPhysValue()
        {
			return Adapter.ToObject(this.GetIntegerPhysValue());
        }

        /// <summary>
        /// A long read made through dispatch still gets the integer retry of
        /// GetLongImplValuesRange.
        /// </summary>
        object CalibrationReadOnlyArray_Dispatch.GetLongImplValuesRange(int startIndex, int endIndex)
        {
			return Adapter.ToObject(this.GetLongImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyArray_Dispatch.GetLongPhysValue()
        {
			return Adapter.ToObject(this.GetLongPhysValue());
        }
        #endregion
    }
}
