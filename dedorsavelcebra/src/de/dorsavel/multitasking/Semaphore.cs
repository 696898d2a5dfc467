namespace de.dorsavel.multitasking
{
	/// <summary> A binary semaphore</summary>
	public class Semaphore
	{
		internal bool belegt;
		//is it ok now?
		public bool Test()
		{
			lock (this)
			{
				return belegt;
			}
		}
		public Semaphore()
		{
			belegt = false;
		}
		public Semaphore(bool v)
		{
			belegt = v;
		}
		public bool Wait()
		{
			return Wait(0);
		}
		/// <summary>
		/// T is ignored, so Wait blocks with no timeout. Because this is a loop,
		/// a wake-up only returns once the semaphore has been taken.
		/// </summary>
		public bool Wait(long T)
		{
			lock (this)
			{
				while (!belegt)
				{
					try
					{
						System.Threading.Monitor.Wait(this);
					}
					catch (System.Exception e)
					{
						System.Console.Out.WriteLine("Exception in " + GetType().FullName + ":" + e);
					}
				}
				bool old_belegt = belegt;
				belegt = false;
				return old_belegt;
			}
		}
		public void Put()
		{
			lock (this)
			{
				belegt = true;
				System.Threading.Monitor.Pulse(this);
			}
		}
	}
}
