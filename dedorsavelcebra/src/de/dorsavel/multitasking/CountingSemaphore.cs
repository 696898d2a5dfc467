namespace de.dorsavel.multitasking
{
	
	/// <summary>
	/// Counting semaphore. Wait takes one unit and Put releases one unit.
	/// </summary>
	public class CountingSemaphore
	{
		virtual public int Test()
		{
			lock (this)
			{
				return anzahl;
			}
		}
		public CountingSemaphore()
		{
			anzahl = 0;
		}
		public CountingSemaphore(int v)
		{
			anzahl = v;
		}
		public virtual void  Wait()
		{
			lock (this)
			{
				// The test is a loop, so a waiter that wakes spuriously waits again
				// instead of driving anzahl below zero.
				while (anzahl < 1)
				{
					try
					{
						System.Threading.Monitor.Wait(this);
					}
					catch (System.Exception e)
					{
						System.Console.Out.WriteLine("InterruptedException in de.dorsavel.multitasking.CountingSemaphore.Wait()");
					}
				}
				anzahl--;
			}
		}
		public virtual void  Put()
		{
			lock (this)
			{
				anzahl++;
				System.Threading.Monitor.Pulse(this);
			}
		}
		
		private int anzahl;
	}
}
