using System.Runtime.InteropServices;

/// <summary>
///	This interface has to be implemented by a thread to be runnable.
///	It provides the infrastructure to run a Thread independent of the
///	used Framework.
///	</summary>
[ComVisible(false)]
public interface IThreadRunnable
{
	/// <summary> The run-Method is simmilar to the run Method from the Thread
	/// Framework.
	/// </summary>
	void Run();
}
