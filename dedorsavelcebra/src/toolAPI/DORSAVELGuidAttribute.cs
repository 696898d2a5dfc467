using System;

namespace de.dorsavel.cebra.toolAPI
{
	/// <summary>
	/// Attribute DORSAVELGuid of a tool class
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class DORSAVELGuidAttribute : Attribute
	{
		/// <summary>
		/// Stored as given; the constructor does no format check.
		/// </summary>
		private string m_GUID;
		public DORSAVELGuidAttribute(string guid)
			:base()
		{
			m_GUID=guid;
		}

		/// <summary>
		/// Returns the Unique Identifier for an DORSAVELTool 
		/// </summary>
		/// <returns> String of DORSAVEL GUID</returns>
		public string DORSAVELGuid()
		{
			return m_GUID;
		}
	}
}
