/*
 * Wraps a remote element and offers the operations its subclasses share: reading and setting the
 * comment, reading the name, renaming, and removing the element from its project. Each operation
 * builds an instance method call for one remote selector, sends it with call, and reads the typed
 * result. Any exception is logged with the runtime class name and turned into null or false.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	[Guid("9F195FD4-6842-406F-8053-B209CA91BE2C"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.Asap2Element")]
	public class Asap2Element : TransientItem, Asap2Element_Dispatch
	{
		public Asap2Element(ClientSender sender, Identifiable handle) : base(sender, handle)
		{
		}
		/// <summary>
		/// Reuses the Sender of an existing element, so a wrapper created from a parent talks
		/// through the same sender as that parent.
		/// </summary>
		public Asap2Element(Asap2Element asap2, Identifiable handle) : base(asap2.Sender, handle)
		{
		}
		public virtual string GetComment()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getComment");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetComment(): failed -> APIError: " + e);
			}
			return null;
		}
		public virtual string GetName()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("name");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetName(): failed -> APIError: " + e);
			}
			return null;
		}
		public virtual bool Remove()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("removeFromProject");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".Remove(): failed -> APIError: " + e);
			}
			return false;
		}
		public virtual bool Rename(string name)
		{
			try
			{
				// The trailing colon marks a one-argument selector, and the single appendParameter
				// before call fills it. Remove, by contrast, sends removeFromProject with no
				// argument.
				InstanceMethodCall methodCall = createInstanceMethodCall("rename:");
				methodCall.appendParameter(name);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".Rename(): failed -> APIError: " + e);
			}
			return false;
		}
		public virtual bool SetComment(string comment)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("setComment:");
				methodCall.appendParameter(comment);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetComment(): failed -> APIError: " + e);
			}
			return false;
		}
	}
}
