/*
 * Wraps a remote axis object and reads its maximum number of axis points. Any failure of that
 * remote call is logged and then raised as an ErrorResultException.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	public class Asap2AbstractAxis : Asap2Label
	{
		public Asap2AbstractAxis(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{
		}
		public Asap2AbstractAxis(SmalltalkToolAPI helperHandle, Identifiable handle) : base(helperHandle, handle)
		{
		}
		public virtual int MaxAxisPoints()
		{
			string message = "";

			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("maxAxisPoints");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception e)
			{
				message = this.GetType().FullName + ".MaxAxisPoints(): failed -> APIError: " + e;
				logEntry(message);
			}
			// This line is reached only after the catch has run, because a successful call returns
			// inside the try. The exception carries the message that was just logged.
			throw new ErrorResultException(message);
		}
	}
}
