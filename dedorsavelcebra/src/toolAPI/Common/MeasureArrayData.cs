/*
 * Reads a measured array value from the remote tool in several element types and exposes each
 * through COM. Each phys-value reader first calls get(), then invokes the remote "getPhysValue"
 * method. It wraps the returned remote object as an OrderedCollection and converts that to a typed
 * array. GetImplValue does the same with "getImplValue" and skips the refresh. Failures are logged
 * and become null, or 0 for the two size queries. The double and long readers fall back to the
 * float and integer readers when the result has the wrong type, widening each element.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	[ProgId("Inca.MeasureArrayData"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true),
	Guid("C27BD9FE-1BEE-463A-9693-5100BBA0ED3A")]
	public class MeasureArrayData : MeasureDataItem, MeasureArrayData_Dispatch
	{
		protected internal ExperimentElement experimentElement;

		public MeasureArrayData(Experiment e, Identifiable h)
			: base(e, h)
		{
		}

		public MeasureArrayData(ExperimentElement el, Identifiable h)
			: base(el, h)
		{
		}

		/// <summary>
		/// This is the constructor MeasureDataItem.factory uses when the remote handle reports the
		/// array kind.
		/// </summary>
		public MeasureArrayData(SmalltalkToolAPI existingHandle, Identifiable newHandle)
			: base(existingHandle, newHandle)
		{
		}

		public virtual bool[] GetBooleanPhysValue()
		{
			try
			{
				// Every getPhysValue reader calls get first; GetImplValue does not.
				get();
				InstanceMethodCall imc = createInstanceMethodCall("getPhysValue");

				call(imc);

				// The remote call yields only a handle; wrapping it with this item as owner lets
				// the typed helper read its elements.
				OrderedCollection oc = new OrderedCollection(this, imc.ResultRemoteObject);

				// An exception from the helper or the call lands in the catch below, so callers
				// see null, not a partial array.
				bool[] result = getBooleanFromCollection(oc);
				return result;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetBooleanPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual double[] GetDoublePhysValue()
		{
			try
			{
				get();
				InstanceMethodCall imc = createInstanceMethodCall("getPhysValue");

				call(imc);

				OrderedCollection oc = new OrderedCollection(this, imc.ResultRemoteObject);

				double[] result = getDoubleFromCollection(oc);
				return result;
			}
			catch (WrongResultTypeException)
			{
				// When the result can't be read as doubles, the float reader runs. It repeats
				// get() and the remote call, so the remote side is queried twice.
				float[] dd = GetFloatPhysValue();
				if (dd == null)
				{
					logEntry(GetType().FullName + ".GetDoublePhysValue failed()");
					return null;
				}
				// Widening copy: for example, [1.5f, 2f] becomes [1.5, 2.0]. Float to double is
				// exact, so no value changes.
				double[] result = new double[dd.Length];
				for (int i = 0; i < dd.Length; i++)
				{
					result[i] = dd[i];
				}
				return result;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual float[] GetFloatPhysValue()
		{
			try
			{
				get();
				InstanceMethodCall imc = createInstanceMethodCall("getPhysValue");

				call(imc);

				OrderedCollection oc = new OrderedCollection(this, imc.ResultRemoteObject);

				float[] result = getFloatFromCollection(oc);
				return result;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetFloatPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual double[] GetImplValue()
		{
			try
			{
				// No get() precedes this call, unlike the phys-value readers.
				InstanceMethodCall imc = createInstanceMethodCall("getImplValue");

				call(imc);

				OrderedCollection oc = new OrderedCollection(this, imc.ResultRemoteObject);

				double[] result = getDoubleFromCollection(oc);
				return result;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetImplValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual int[] GetIntegerPhysValue()
		{
			try
			{
				get();
				InstanceMethodCall imc = createInstanceMethodCall("getPhysValue");

				call(imc);

				OrderedCollection oc = new OrderedCollection(this, imc.ResultRemoteObject);

				int[] result = getIntegerFromCollection(oc);
				return result;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetIntegerPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual long[] GetLongPhysValue()
		{
			try
			{
				get();
				InstanceMethodCall imc = createInstanceMethodCall("getPhysValue");

				call(imc);

				OrderedCollection oc = new OrderedCollection(this, imc.ResultRemoteObject);

				long[] result = getLongFromCollection(oc);
				return result;
			}
			catch (WrongResultTypeException)
			{
				// This is the integer fallback. It again repeats the refresh and remote call
				// before widening.
				int[] id = GetIntegerPhysValue();
				if (id == null)
				{
					logEntry(GetType().FullName + ".GetLongPhysValue(): failed");
					return null;
				}
				long[] result = new long[id.Length];
				for (int i = 0; i < id.Length; i++)
				{
					// int to long is exact: for example, [3, -7] becomes [3L, -7L].
					result[i] = id[i];
				}
				return result;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetLongPhysValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public int GetMaxSize()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getMaxSize");

				call(imc);

				// The remote integer result is returned as is, with no range check.
				return imc.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetMaxSize(): failed -> APIError: " + e);
			}
			// A failure returns 0, which callers can't tell apart from a real size of 0.
			return 0;
		}

		public int GetSize()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getSize");

				call(imc);

				return imc.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetSize(): failed -> APIError: " + e);
			}
			// As with GetMaxSize, 0 stands for both failure and an empty array.
			return 0;
		}

		public override bool IsArray()
		{
			return true;
		}

		object MeasureArrayData_Dispatch.GetBooleanPhysValue()
		{
			// Each COM member passes the typed array, which may be null after a failure, to
			// Adapter.ToObject.
			return Adapter.ToObject(GetBooleanPhysValue());
		}
		object MeasureArrayData_Dispatch.GetDoublePhysValue()
		{
			return Adapter.ToObject(GetDoublePhysValue());
		}
		object MeasureArrayData_Dispatch.GetFloatPhysValue()
		{
			return Adapter.ToObject(GetFloatPhysValue());
		}
		object MeasureArrayData_Dispatch.GetImplValue()
		{
			return Adapter.ToObject(GetImplValue());
		}
		object MeasureArrayData_Dispatch.GetIntegerPhysValue()
		{
			return Adapter.ToObject(GetIntegerPhysValue());
		}
		object MeasureArrayData_Dispatch.GetLongPhysValue()
		{
			return Adapter.ToObject(GetLongPhysValue());
		}
		object MeasureArrayData_Dispatch.ActivateRci2()
		{
			// ActivateRci2 comes from MeasureDataItem; its sbyte array is converted the same way.
			return Adapter.ToObject(ActivateRci2());
		}
	}
}
