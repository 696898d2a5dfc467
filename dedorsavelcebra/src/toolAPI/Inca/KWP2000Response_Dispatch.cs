/*
 * Declares a late-bound COM dispatch interface exposing a response's payload as a VARIANT, its
 * error text, busy and error flags, and service id.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// The Dispatch interface for KWP2000Response. 
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface KWP2000Response_Dispatch
	{
		[return: MarshalAs(UnmanagedType.Struct)]
		object Data();

		string ErrorText();

		bool IsBusy();

		bool IsError();

		int ServiceId();
	}
}
