using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
namespace de.dorsavel.cebra.toolAPI
{
	/// <summary>
	/// The base of the API objects that call methods of their object in the tool: it builds and
	/// sends the calls, keeps the error of the last call, asks the tool's type tests and reads the
	/// tool's collections.
	/// </summary>
	public class SmalltalkToolAPI : ToolAPI
	{
		private ErrorHandle toolError;

		/// <summary>
		/// The tool-independent setup (log folder and log files) runs before the first API object
		/// is made, so the tool-dependent setup and the tool client can log. A caller that wants
		/// logging sets Cebra.debug before.
		/// </summary>
		static SmalltalkToolAPI()
		{
			Cebra.initCebraToolIndependent(Cebra.debug, Cebra.visible, null, null);
		}

		public SmalltalkToolAPI()
		{
		}

		public SmalltalkToolAPI(ClientSender sender)
		{
			init(sender);
		}

		/// <summary>
		/// The error of the last call the tool answered with an error; null after a call that
		/// succeeded.
		/// </summary>
		public ErrorHandle ToolError
		{
			get {return toolError;}
			set {toolError = value;}
		}

		protected internal virtual void init()
		{
		}

		protected internal virtual void init(ClientSender sender)
		{
			this.sender = sender;
			init();
		}

		/// <summary>
		/// Drops the connection of this object; later calls fail.
		/// </summary>
		public virtual void close()
		{
			sender = null;
		}

		public virtual void finalize()
		{
		}

		public virtual int GetToolErrorCode()
		{
			return toolError == null ? 0 : toolError.errcode;
		}

		public virtual string GetToolErrorMessage()
		{
			return toolError == null ? "" : toolError.errmsg;
		}

		public virtual bool IsToolErrorAvailable()
		{
			return toolError != null;
		}

		public InstanceMethodCall createInstanceMethodCall(string selector)
		{
			return new InstanceMethodCall(this, selector, this);
		}

		public ClassMethodCall createClassMethodCall(string className, string selector)
		{
			return new ClassMethodCall(className, selector, this);
		}

		public ControlMessageCall createControlMessageCall(string selector)
		{
			return new ControlMessageCall(selector);
		}

		public void call(MethodCall mc)
		{
			call(mc, true);
		}

		/// <summary>
		/// Sends the call; with waitForAnswer it blocks until the answer is there. An error answer
		/// is logged and kept as ToolError; the Result accessors throw it.
		/// </summary>
		public void call(MethodCall mc, bool waitForAnswer)
		{
			if (sender == null)
				throw new ErrorResultException("No connection for " + mc);
			if (!waitForAnswer)
			{
				sender.sendMessage(mc.Message);
				return;
			}
			mc.Result = sender.sendOrder(mc.Message);
			toolError = mc.Result.ErrorMessage ? (ErrorHandle)mc.Result.readItem(0).oHandle : null;
			if (toolError != null)
				logEntry(GetType().FullName + ": " + mc + " -> " + toolError);
		}

		/// <summary>
		/// Sends the quit message, which ends the connection; nothing is waited for.
		/// </summary>
		public void callQuit(MethodCall mc)
		{
			call(mc, false);
		}

		public void logEntry(string msg)
		{
			LogEntryStatic(msg);
		}

		/// <summary>
		/// Asks this object's tool object whether it is a name (selector "is" + name).
		/// </summary>
		public bool isXXX(string name)
		{
			return performIsMethod(this, name);
		}

		public bool isXXX(Identifiable handle, string name)
		{
			return performIsMethod(handle, name);
		}

		public bool performIsMethod(Identifiable handle, string name)
		{
			InstanceMethodCall mc = new InstanceMethodCall(handle, "is" + name, this);
			call(mc);
			return mc.ResultBoolean;
		}

		/// <summary>
		/// Tells the tool that the object is no longer used; a null handle is ignored.
		/// </summary>
		public void removeObject(Identifiable handle)
		{
			if (handle == null || handle.nullHandle())
				return;
			call(new InstanceMethodCall(handle, "release", this), false);
		}

		/// <summary>
		/// The elements of a tool collection, which answers "asArray" with one run of them.
		/// </summary>
		private CebraMessage elementsOf(OrderedCollection collection)
		{
			InstanceMethodCall mc = new InstanceMethodCall(collection, "asArray", this);
			call(mc);
			mc.getResultVoid();
			return mc.Result;
		}

		public Identifiable[] getRemoteObjectsFromCollection(OrderedCollection collection)
		{
			return elementsOf(collection).readRemoteObjectsAll();
		}

		/// <summary>
		/// Null when the elements are not strings.
		/// </summary>
		public string[] getStringsFromCollection(OrderedCollection collection)
		{
			try
			{
				return elementsOf(collection).readStringsAll();
			}
			catch (WrongResultTypeException)
			{
				return null;
			}
		}

		public bool[] getBooleanFromCollection(OrderedCollection collection)
		{
			return elementsOf(collection).readBooleanAll();
		}

		public int[] getIntegerFromCollection(OrderedCollection collection)
		{
			return elementsOf(collection).readIntegerAll();
		}

		/// <summary>
		/// Null when the elements are not integral numbers.
		/// </summary>
		public long[] getLongFromCollection(OrderedCollection collection)
		{
			try
			{
				return elementsOf(collection).readLongAll();
			}
			catch (WrongResultTypeException)
			{
				return null;
			}
		}

		public float[] getFloatFromCollection(OrderedCollection collection)
		{
			return elementsOf(collection).readFloatAll();
		}

		public double[] getDoubleFromCollection(OrderedCollection collection)
		{
			return elementsOf(collection).readDoubleAll();
		}

		/// <summary>
		/// Makes a tool collection (OrderedCollection new) and adds the objects to it in order.
		/// </summary>
		public OrderedCollection setOrderedCollectionFromValues(Identifiable[] values)
		{
			ClassMethodCall create = createClassMethodCall("OrderedCollection", "new");
			call(create);
			OrderedCollection collection = new OrderedCollection(this, create.ResultRemoteObject);
			foreach (Identifiable value in values)
			{
				InstanceMethodCall add = new InstanceMethodCall(collection, "add:", this);
				add.appendParameter(value);
				call(add);
				add.getResultVoid();
			}
			return collection;
		}
	}
}
