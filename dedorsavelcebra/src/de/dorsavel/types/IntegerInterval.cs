/*
 * Int range whose constructor swaps reversed arguments, so min never exceeds max.
 */
namespace de.dorsavel.types
{
	
	public class IntegerInterval:Interval
	{
		public int min;
		public int max;
		public IntegerInterval(int mn, int mx)
		{
			if (mn <= mx)
			{
				min = mn;
				max = mx;
			}
			else
			{
				min = mx;
				max = mn;
			}
		}
	}
}
