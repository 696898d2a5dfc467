/*
 * Base wrapper for a remote measurement data item. It gives access to the item's acquisition rate,
 * measure range, types and Rci2 activation, mostly through single remote method calls. Failures
 * are logged and turned into null or false, except the range getters, which throw
 * ErrorResultException. The static factory checks a remote handle's kind and builds the scalar,
 * array or matrix subclass.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	[ProgId("Inca.MeasureDataItem"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true),
	Guid("AB8EA450-B50A-46FA-94ED-023A3E09F0FE")]
	public class MeasureDataItem : ExperimentDataItem, MeasureDataItem_Dispatch
	{
		public MeasureDataItem(Experiment e, Identifiable h)
			: base(e, h)
		{
		}

		public MeasureDataItem(ExperimentElement el, Identifiable h)
			: base(el, h)
		{
		}

		public MeasureDataItem(SmalltalkToolAPI existingHandle, Identifiable newHandle)
			: base(existingHandle, newHandle)
		{
		}

		public virtual sbyte[] ActivateRci2()
		{
			// Declared outside the try so the finally block can reach it. It is still null if the
			// first call fails.
			Identifiable h = null;
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("activateRci2");
				call(imc);
				h = imc.ResultRemoteObject;
				// The second call goes to the object returned by activateRci2, not to this item,
				// and its byte array is the result.
				imc = new InstanceMethodCall(h, "reference", this);
				call(imc);
				return imc.ResultByteArray;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".ActivateRci2(): failed. -> APIError: " + e);
			}
			finally
			{
				// Runs on success too, so the intermediate remote object is removed after its
				// reference bytes are read.
				removeObject(h);
			}
			return null;
		}

		public virtual bool DeActivateRci2()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("deactivateRci2");
				call(imc);
				return imc.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".DeActivateRci2(): failed. -> APIError: " + e);
			}
			return false;
		}

		public static ExperimentDataItem factory(SmalltalkToolAPI sender, Identifiable handle)
		{
			try
			{
				// Only measure data elements qualify. Subtypes are tested in the order scalar,
				// array, matrix, and the first match wins. Any other kind falls through to null.
				if (sender.performIsMethod(handle, "MeasureDataElement"))
				{
					if (sender.performIsMethod(handle, "ScalarDataElement"))
					{
						return new MeasureScalarData(sender, handle);
					}
					else if (sender.performIsMethod(handle, "ArrayDataElement"))
					{
						return new MeasureArrayData(sender, handle);
					}
					else if (sender.performIsMethod(handle, "MatrixDataElement"))
					{
						return new MeasureMatrixData(sender, handle);
					}
				}
			}
			catch (Exception e)
			{
				sender.logEntry("MeasureDataItem.factory(" + sender.GetType().FullName + ", " + handle.GetType().FullName + "): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual string GetCurrentAcquisitionRate()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getCurrentAcquisitionRate");
				call(imc);
				return imc.ResultString;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetCurrentAcquisitionRate(): failed. -> APIError: " + e);
			}
			return null;
		}

		public virtual string GetImplType()
		{
			return getImplementationType();
		}

		public virtual double GetMeasureRangeMax()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getMeasureRangeMax");
				call(imc);
				return imc.ResultDouble;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetMeasureRangeMax(): failed. -> APIError: " + e);
			}
			// No sentinel double is returned. After logging, callers always get
			// ErrorResultException, and the original exception appears only in the log.
			throw new ErrorResultException();
		}

		public virtual double GetMeasureRangeMin()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getMeasureRangeMin");
				call(imc);
				return imc.ResultDouble;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetMeasureRangeMin(): failed. -> APIError: " + e);
			}
			// Same rule as GetMeasureRangeMax: a failure throws rather than returning a value.
			throw new ErrorResultException();
		}

		public virtual string GetPhysType()
		{
			return getPhysicalType();
		}

		public override bool IsMeasureDataItem()
		{
			return true;
		}

		public virtual bool SetCurrentAcquisitionRate(string rate)
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("setCurrentAcquisitionRate:");
				imc.appendParameter(rate);
				call(imc);

				Identifiable oh = imc.ResultRemoteObject;

				// true means only that the remote call completed without an exception.
				return true;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".SetCurrentAcquisitionRate(...): failed. -> APIError: " + e);
			}
			return false;
		}

		object MeasureDataItem_Dispatch.ActivateRci2()
		{
			// The COM path converts the sbyte array, or null after a failure, through
			// Adapter.ToObject.
			return Adapter.ToObject(ActivateRci2());
		}
	}
}
