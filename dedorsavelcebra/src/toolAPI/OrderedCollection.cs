using de.dorsavel.types;
namespace de.dorsavel.cebra.toolAPI
{
	/// <summary>
	/// A collection in the tool; SmalltalkToolAPI's get*FromCollection methods read its elements.
	/// </summary>
	public class OrderedCollection : Collection
	{
		public OrderedCollection(ToolAPI sender, Identifiable obj)
			: base(sender, obj)
		{
		}
	}
}
