/*
 * Wraps an Identifiable as a SmalltalkToolAPI, passing it to setIdentifier and optionally reusing
 * another ToolAPI's Sender.
 */
using de.dorsavel.types;
namespace de.dorsavel.cebra.toolAPI
{
	public class Collection : SmalltalkToolAPI
	{
		public Collection()
			: base()
		{
		}
		public Collection(ToolAPI sender, de.dorsavel.types.Identifiable obj)
			: base(sender.Sender)
		{
			setIdentifier(obj);
		}

		public Collection(de.dorsavel.types.Identifiable obj)
			: base()
		{
			setIdentifier(obj);
		}
	}
}
