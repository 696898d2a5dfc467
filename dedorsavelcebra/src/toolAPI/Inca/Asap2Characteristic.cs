/*
 * Wraps a remote characteristic label and queries its shape: whether it is a curve or a map, its
 * sizes along three axes, and its axis descriptions. Each query builds an instance method call for
 * one remote selector, sends it with call, and reads the typed result. On any exception it logs
 * and returns a neutral value (null, false or 0) instead of throwing. The explicit
 * Asap2Characteristic_Dispatch members expose the same operations to COM, converting results to
 * the types that interface declares.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	[Guid("7090EB57-09A9-46D1-802F-12A85AB84610"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.Asap2Characteristic")]
	public class Asap2Characteristic : Asap2Label, Asap2Characteristic_Dispatch
	{
		public Asap2Characteristic(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{
		}
		public Asap2Characteristic(SmalltalkToolAPI helperHandle, Identifiable handle) : base(helperHandle, handle)
		{
		}
		/// <summary>
		/// Fetches the remote collection, unpacks its element handles, and wraps each one in an
		/// Asap2AxisDescription parented to this characteristic, in remote order. For example,
		/// three handles give a three-element array and an empty collection gives an empty array,
		/// so null means the call failed.
		/// </summary>
		public virtual Asap2AxisDescription[] GetAxisDescriptions()
		{

			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getAxisDescriptions");
				call(methodCall);

				OrderedCollection descs = new OrderedCollection(this, methodCall.ResultRemoteObject);
				Identifiable[] specs = getRemoteObjectsFromCollection(descs);
				Asap2AxisDescription[] arr = new Asap2AxisDescription[specs.Length];
				for (int i = 0; i < specs.Length; i++)
				{
					arr[i] = new Asap2AxisDescription(this, specs[i]);
				}
				return arr;

			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetAxisDescriptions(): failed -> API Error: " + e);
			}
			return null;
		}

		public override bool IsCharacteristic()
		{
			return true;
		}

		/// <summary>
		/// Sends isOneDTable and returns its boolean. A false result stands both for "not a curve"
		/// and for a failed call; IsMap behaves the same way with isTwoDTable.
		/// </summary>
		public virtual bool IsCurve()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("isOneDTable");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".IsCurve(): failed -> APIError" + e);
			}
			return false;
		}

		public virtual bool IsMap()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("isTwoDTable");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".IsMap(): failed -> APIError" + e);
			}
			return false;
		}

		public virtual int GetXSize()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getXSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetXSize(): failed -> APIError: " + e);
			}
			return 0;
		}

		public virtual int GetYSize()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getYSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetYSize(): failed -> APIError: " + e);
			}
			return 0;
		}

		public virtual int GetZSize()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getZSize");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetZSize(): failed -> APIError: " + e);
			}
			return 0;
		}
		object Asap2Characteristic_Dispatch.GetAxisDescriptions()
		{
			// The array goes through Adapter.ToObject so that the COM interface can return it as a
			// plain object.
			return Adapter.ToObject(this.GetAxisDescriptions());
		}
		int Asap2Characteristic_Dispatch.GetAddress()
		{
			return (int)GetAddress();
		}
		object Asap2Characteristic_Dispatch.GetCompuMethod()
		{
			return GetCompuMethod();
		}
		object Asap2Characteristic_Dispatch.GetDataItem()
		{
			return GetDataItem();
		}
		bool Asap2Characteristic_Dispatch.SetCompuMethod(object dispatch_compuMethod)
		{
			Asap2CompuMethod compuMethod = (Asap2CompuMethod) dispatch_compuMethod;
			return SetCompuMethod(compuMethod);
		}
	}
}
