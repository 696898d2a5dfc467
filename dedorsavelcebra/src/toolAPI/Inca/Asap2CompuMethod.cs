/*
 * Wraps a remote conversion method and reads or changes its conversion type, formula type, format
 * and unit. The static factory picks a concrete subclass for a given handle. Instance queries send
 * one remote selector each and, after logging any exception, return null or false. The setter
 * passes its argument with appendParameter to a selector ending in a colon.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	[Guid("A2E4284D-C37F-44D5-A836-90CD5F65C653"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.Asap2CompuMethod")]
	public class Asap2CompuMethod : Asap2Element, Asap2CompuMethod_Dispatch
	{
		public Asap2CompuMethod(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{
		}

		/// <summary>
		/// Tests the handle for Table before Rational, so a handle answering true to both becomes
		/// an Asap2TableCompuMethod. If neither matches, or a query throws, the result is null;
		/// this method never returns a plain Asap2CompuMethod.
		/// </summary>
		public static Asap2CompuMethod factory(Asap2Element asap2, Identifiable handle)
		{
			try
			{
				if (asap2.performIsMethod(handle, "Table"))
					return new Asap2TableCompuMethod(asap2, handle);
				if (asap2.performIsMethod(handle, "Rational"))
					return new Asap2RationalCompuMethod(asap2, handle);
			}
			catch (Exception e)
			{
				asap2.logEntry("Asap2CompuMethod.factory(" + asap2.GetType().FullName + ", " + handle.GetType().FullName + "): failed -> APIError: " + e);
			}
			return null;
		}
		public virtual string GetConversionType()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getConversionType");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetConversionType(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// Sends the remote getType selector. The dispatch interface reaches it as GetType through
		/// the explicit member at the end of the class. That route is needed because a public
		/// GetType string method here would hide object.GetType, which every log message in this
		/// class calls.
		/// </summary>
		[DORSAVELMethodName("GetType")]
		public virtual string GetFormualType()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getType");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFormualType(): failed -> APIError: " + e);
			}
			return null;
		}

		public string GetFormat()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getFormat");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetFormat(): failed -> APIError: " + e);
			}
			return null;

		}

		public virtual string GetUnit()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getUnit");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetUnit(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual bool SetUnit(string unit)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("setUnit:");
				methodCall.appendParameter(unit);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetUnit(): failed -> APIError: " + e);
			}
			return false;
		}
		string Asap2CompuMethod_Dispatch.GetType()
		{
			return GetFormualType();
		}
	}
}
