/*
 * Wraps a remote function grouping and lists its input, local and output measurements, its
 * sub-functions, and its version string. The list methods share one path: send the selector, wrap
 * the returned remote object in an OrderedCollection, and unpack its element handles with
 * getRemoteObjectsFromCollection. Each handle is then wrapped in a new typed object parented to
 * this function. A failed list is logged and gives null, while a failed version query is logged
 * and then thrown as ErrorResultException. The explicit Asap2Function_Dispatch members expose
 * these lists, and the inherited characteristic, label and measurement lists, to COM through
 * Adapter.ToObject.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	[Guid("EAEA6A45-C726-4084-AA37-528099F4DBCF"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.Asap2Function")]
	public class Asap2Function : Asap2Grouping, Asap2Function_Dispatch
	{
		public Asap2Function(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{
		}

		/// <summary>
		/// For example, a remote collection of four handles gives four Asap2Measurement objects in
		/// the same order. An empty collection gives an empty array, so null always means the call
		/// failed.
		/// </summary>
		public virtual Asap2Measurement[] GetAllInputMeasurements()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("inputMeasurements");
				call(methodCall);

				OrderedCollection meas = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] specs = getRemoteObjectsFromCollection(meas);
				Asap2Measurement[] arr = new Asap2Measurement[specs.Length];
				for (int i = 0; i < specs.Length; i++)
				{
					arr[i] = new Asap2Measurement(this, specs[i]);
				}
				return arr;

			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetAllInputMeasurements(): failed -> API Error: " + e);
			}
			return null;
		}

		public virtual Asap2Measurement[] GetAllLocalMeasurements()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("localMeasurements");
				call(methodCall);

				OrderedCollection meas = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] specs = getRemoteObjectsFromCollection(meas);
				Asap2Measurement[] arr = new Asap2Measurement[specs.Length];
				for (int i = 0; i < specs.Length; i++)
				{
					arr[i] = new Asap2Measurement(this, specs[i]);
				}
				return arr;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetAllLocalMeasurements(): failed -> API Error: " + e);
			}
			return null;
		}

		public virtual Asap2Measurement[] GetAllOutputMeasurements()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("outputMeasurements");
				call(methodCall);

				OrderedCollection meas = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] specs = getRemoteObjectsFromCollection(meas);
				Asap2Measurement[] arr = new Asap2Measurement[specs.Length];
				for (int i = 0; i < specs.Length; i++)
				{
					arr[i] = new Asap2Measurement(this, specs[i]);
				}
				return arr;

			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetAllOutputMeasurements(): failed -> API Error: " + e);
			}
			return null;
		}

		/// <summary>
		/// Each sub-function is wrapped as a plain Asap2Function with this function as its parent.
		/// The same list methods can then be called on it to walk the tree one level at a time.
		/// </summary>
		public virtual Asap2Function[] GetAllSubFunctions()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("subFunctions");
				call(methodCall);

				OrderedCollection funs = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] specs = getRemoteObjectsFromCollection(funs);
				Asap2Function[] arr = new Asap2Function[specs.Length];
				for (int i = 0; i < specs.Length; i++)
				{
					arr[i] = new Asap2Function(this, specs[i]);
				}
				return arr;

			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetAllSubFunctions(): failed -> API Error: " + e);
			}
			return null;
		}
		/// <summary>
		/// Unlike the list methods, which return null on failure, this method logs and then throws
		/// an ErrorResultException with no message. A caller therefore sees a failure here as an
		/// exception, not as a returned value.
		/// </summary>
		public virtual string GetFunctionVersion()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getFunctionVersion");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFunctionVersion(): failed. -> APIError: " + e);
			}
			throw new ErrorResultException();
		}
		object Asap2Function_Dispatch.GetAllInputMeasurements()
		{
			return Adapter.ToObject(this.GetAllInputMeasurements());
		}
		object Asap2Function_Dispatch.GetAllLocalMeasurements()
		{
			return Adapter.ToObject(this.GetAllLocalMeasurements());
		}
		object Asap2Function_Dispatch.GetAllOutputMeasurements()
		{
			return Adapter.ToObject(this.GetAllOutputMeasurements());
		}
		object Asap2Function_Dispatch.GetAllSubFunctions()
		{
			return Adapter.ToObject(this.GetAllSubFunctions());
		}
		/// <summary>
		/// These five members forward to inherited list methods and convert their results in the
		/// same way as the members above.
		/// </summary>
		object Asap2Function_Dispatch.GetAllCharacteristics()
		{
			return Adapter.ToObject(this.GetAllCharacteristics());
		}
		object Asap2Function_Dispatch.GetAllDefinedCharacteristics()
		{
			return Adapter.ToObject(this.GetAllDefinedCharacteristics());
		}
		object Asap2Function_Dispatch.GetAllLabels()
		{
			return Adapter.ToObject(this.GetAllLabels());
		}
		object Asap2Function_Dispatch.GetAllMeasurements()
		{
			return Adapter.ToObject(this.GetAllMeasurements());
		}
		object Asap2Function_Dispatch.GetAllReferencedCharacteristics()
		{
			return Adapter.ToObject(this.GetAllReferencedCharacteristics());
		}
	}
}
