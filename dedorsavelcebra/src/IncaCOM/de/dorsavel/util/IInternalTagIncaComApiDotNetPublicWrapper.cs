using System.Runtime.InteropServices;

namespace IncaCOM.de.dorsavel.util
{
	/// <summary>
	/// Marker for the wrappers of this library that forward to a component in another process. It
	/// has no members.
	/// </summary>
	[ComVisible(false)]
	public interface IInternalTagIncaComApiDotNetPublicWrapper
	{
	}
}
