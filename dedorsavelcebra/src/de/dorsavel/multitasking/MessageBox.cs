using System;
namespace de.dorsavel.multitasking
{
	/// <summary> The class <code>MessageBox</code> is a message box to deliver copy
	/// messages between tasks.
	/// </summary>
	/// <seealso cref="Message">
	/// </seealso>
	public class MessageBox
	{
		/// <summary> send a message.
		/// 
		/// </summary>
		/// <param name="name">
		/// the name of the message.
		/// </param>
		/// <param name="message">
		/// the message object.
		/// </param>
		/// <returns> true, if the message are successfully delivered.
		/// </returns>
		public virtual bool sendMessage(System.String name, System.Object message)
		{
			// schutz starts as true (free), so the first Wait passes. It guards only the lookup
			// and insertion, not the blocking exchange.
			schutz.Wait();
			Message msg = (Message) messageList[name];
			if (msg == null)
			{
				msg = new Message();
				messageList[name] = msg;
			}
			schutz.Put();
			msg.Send(message);
			return true;
		}
		/// <summary> receive a message.
		/// 
		/// </summary>
		/// <param name="name">
		/// the name of the message.
		/// </param>
		/// <returns> the message.
		/// </returns>
		public virtual System.Object receiveMessage(System.String name)
		{
			
			schutz.Wait();
			Message msg = (Message) messageList[name];
			if (msg == null)
			{
				msg = new Message();
				messageList[name] = msg;
			}
			schutz.Put();
			
			System.Object resObj = msg.Receive();
			
			schutz.Wait();
			// The entry is removed after each exchange, so the next send or receive under this
			// name gets a new Message. It stays while another sender still waits on it.
			lock (msg)
			{
				if (!msg.readyToReceive && msg.waitingSenders == 0)
					messageList.Remove(name);
			}
			schutz.Put();
			
			return resObj;
		}
		/// <summary> Constructor. Create a message box.
		/// 
		/// </summary>
		public MessageBox()
		{
			messageList = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
			schutz = new Semaphore(true);
		}
		internal System.Collections.Hashtable messageList;
		internal Semaphore schutz;
	}
}
