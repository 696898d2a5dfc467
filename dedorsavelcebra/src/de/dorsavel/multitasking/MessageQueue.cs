/*
 * Bounded FIFO ring buffer of int events shared between threads: writeBlock counts free slots and
 * readBlock counts filled ones, so putEvent blocks when the buffer is full and reading Event
 * blocks when it is empty, while the lock guards only the array and indices.
 */
namespace de.dorsavel.multitasking
{
	
	/// <summary> This class implements a message queue.
	/// 
	/// </summary>
	public class MessageQueue
	{
		private int maxAnzahl;
		private int[] messages;
		private int indexRead;
		private int indexWrite;
		private System.String name;
		private CountingSemaphore writeBlock;
		private CountingSemaphore readBlock;
		/// <summary>
		/// Each read removes the oldest value and frees one slot for writers.
		/// </summary>
		public virtual int Event
		{
			get
			{
				int next = 0;
				readBlock.Wait();
				lock (this)
				{
					next = messages[indexRead];
					indexRead++;
					if (indexRead == maxAnzahl)
						indexRead = 0;
				}
				writeBlock.Put();
				return next;
			}
			
		}
		public MessageQueue(System.String c, int n)
		{
			name = c;
			indexRead = 0;
			indexWrite = 0;
			// A size of zero or less still gives a one-slot queue.
			if (n > 0)
			{
				maxAnzahl = n;
				messages = new int[n];
				writeBlock = new CountingSemaphore(n);
				readBlock = new CountingSemaphore(0);
			}
			else
			{
				maxAnzahl = 1;
				messages = new int[1];
				writeBlock = new CountingSemaphore(1);
				readBlock = new CountingSemaphore(0);
			}
		}
		public bool putEvent(int msg)
		{
			writeBlock.Wait();
			lock (this)
			{
				messages[indexWrite] = msg;
				indexWrite++;
				if (indexWrite == maxAnzahl)
				{
					indexWrite = 0;
				}
			}
			readBlock.Put();
			return true;
		}
	}
}
