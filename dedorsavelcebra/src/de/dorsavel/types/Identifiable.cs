using System.Runtime.InteropServices;
using System.Security;

namespace de.dorsavel.types
{
	/// <summary>
	/// The dispatch interface for Identifiable. 
	/// </summary>
    [ComVisible(false)]
	public interface Identifiable
	{
		/// <summary>
		/// Reads the integer property 'identifier'.
		/// </summary>
		long getIdentifier();

		/// <summary>
		/// Reads the property 'nullHandle'.
		/// </summary>
		bool nullHandle();

		/// <summary>
		/// Writes the integer property 'identifier'.
		/// </summary>
		void setIdentifier(long id);

		/// <summary>
		/// Calls the method 'setIdentifier'.
		/// </summary>
		void setIdentifier(Identifiable id);

		/// <summary>
		/// Reads the read/write property 'registered'.
		/// </summary>
		bool Registered
		{
			// This property is separate from identifier and can change on its own.
			get;
			set;
		}
	}
}
