using System.Runtime.InteropServices;

namespace Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess
{
	/// <summary>
	/// Marker for public .NET wrappers whose work is done by a component loaded through
	/// DotNetAsLocalServerLoader. It has no members.
	/// </summary>
	[ComVisible(false)]
	public interface ITagIncaComApiDotNetPublicWrapper
	{
	}
}
