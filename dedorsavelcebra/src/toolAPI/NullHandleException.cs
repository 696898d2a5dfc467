using System;

namespace de.dorsavel.cebra.toolAPI
{
	/// <summary>
	/// Exception if ToolAPI Specialisms are tried to be called with Null-Pointer
	/// </summary>
	[Serializable ]
	public class NullHandleException : Exception
	{
		/// <summary>
		/// Serializable so it can be marshalled across remoting or AppDomain boundaries.
		/// </summary>
		public NullHandleException()
			:base()
		{}
		public NullHandleException(string s)
			:base(s)
		{}
	}
}
