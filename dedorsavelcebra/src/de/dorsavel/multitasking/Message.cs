namespace de.dorsavel.multitasking
{
	/// <summary> The class <code>Message</code> realize a copy message. A sender send a
	/// message to this instance to return, with a blocked call, with the
	/// receivers message. This type of message is very expensive.
	/// 
	/// </summary>
	/// <seealso cref="MessageBox">
	/// </seealso>
	/// <seealso cref="MessageQueue">
	/// </seealso>
	public class Message
	{
		/// <returns> the received message.
		/// </returns>
		/// <summary> receive the message.
		/// </summary>
		virtual public object Receive()
		{
			lock (this)
			{
				try
				{
					if (readyToReceive)
					{
						readyToReceive = false;
						// Senders are waiting inside Monitor.Wait, so this pulse releases them once
						// the lock is left.
						System.Threading.Monitor.PulseAll(this);
						
						// receive the message
						return this.message;
					}
					else
					{
						// set state
						readyToSend = true;
						
						// wait until the message is delivered
						System.Threading.Monitor.Wait(this);
						
						// receive the message
						return this.message;
					}
				}
				catch (System.Exception e)
				{
					System.Console.Out.WriteLine("Exception in " + GetType().FullName + ":" + e);
					return null;
				}
			}
		}
		
		/// <summary> send a message and wait forever for the reply.
		/// </summary>
		virtual public  void  Send(System.Object msg)
		{
			lock (this)
			{
				try
				{
					if (readyToSend)
					{
						readyToSend = false;
						this.message = msg;
						// PulseAll wakes the waiting receiver so it can read message.
						System.Threading.Monitor.PulseAll(this);
						// synchronize to
						// different threads
					}
					else if (readyToReceive)
					{
						// A second sender arriving while one already waits is blocked here until
						// the pending message is taken, and then sends its own msg.
						waitingSenders++;
						while (readyToReceive)
							System.Threading.Monitor.Wait(this);
						waitingSenders--;
						Send(msg);
					}
					else
					{
						readyToReceive = true;
						this.message = msg;
						System.Threading.Monitor.Wait(this);
					}
				}
				catch (System.Exception e)
				{
					System.Console.Out.WriteLine("Exception in " + GetType().FullName + ":" + e);
				}
			}
		}
		internal System.Object message;
		internal bool readyToSend;
		internal bool readyToReceive;
		internal int waitingSenders;
		
		/// <summary> Constructor </summary>
		public Message()
		{
		}
	}
}
