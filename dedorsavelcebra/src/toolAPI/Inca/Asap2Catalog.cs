/*
 * Wraps a remote item reachable from a database or a folder, and overrides IsAsap2Catalog to
 * answer true.
 */
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	public class Asap2Catalog : Asap2Item
	{
		public Asap2Catalog(DataBase db, Identifiable h) : base(db, h)
		{
		}
		public Asap2Catalog(Folder f, Identifiable h) : base(f, h)
		{
		}
		public override bool IsAsap2Catalog()
		{
			return true;
		}
	}
}
