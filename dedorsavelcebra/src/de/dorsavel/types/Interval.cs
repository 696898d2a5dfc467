/*
 * Empty abstract base that the integer and float interval types extend.
 */
namespace de.dorsavel.types
{
	
	public abstract class Interval : System.Object
	{
	}
}
