/*
 * Float range whose constructors swap reversed arguments, so min never exceeds max afterwards.
 */
namespace de.dorsavel.types
{
	
	public class FloatInterval:Interval
	{
		public float min;
		public float max;
		public FloatInterval(double mn, double mx)
		{
			if (mn <= mx)
			{
				min = (float) mn;
				max = (float) mx;
			}
			else
			{
				min = (float) mx;
				max = (float) mn;
			}
		}
		public FloatInterval(float mn, float mx)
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
