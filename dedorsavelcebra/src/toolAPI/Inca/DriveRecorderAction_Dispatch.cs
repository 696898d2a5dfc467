/*
 * Declares a small late-bound COM contract for an action object: three BSTR getters for its texts,
 * a bool default for result logging, and a void call that starts the action with a logging flag
 * and a BSTR log file path prefix.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the DriveRecorderAction_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DriveRecorderAction_Dispatch
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetLabel();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetDescriptionText();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetCategoryLabel();

		bool GetDefaultValueIsResultLoggingEnabled();

		void BeginFireNonBlockingAction(bool IsResultLoggingEnabled, [MarshalAs(UnmanagedType.BStr)] string AbsoluteLogFilePathFileNamePrefix);
	}
}
