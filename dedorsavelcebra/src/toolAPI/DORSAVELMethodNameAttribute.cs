using System;

namespace de.dorsavel.cebra.toolAPI
{
	/// <summary>
	/// Attribute APIName of a method.
	/// A method that has been changed its name is called from Smalltalk using the new APIName.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class DORSAVELMethodNameAttribute : Attribute
	{
		private string m_NewName;
		/// <summary>
		/// The name given here replaces the C# method name when Smalltalk calls the method.
		/// </summary>
		public DORSAVELMethodNameAttribute(string name)
			:base()
		{
			m_NewName=name;
		}
		/// <summary>
		/// Returns the new name of the method which has to be called from Smalltalk.
		/// </summary>
		/// <returns> String of method name</returns>
		public string APIName()
		{
			return m_NewName;
		}
	}
}
