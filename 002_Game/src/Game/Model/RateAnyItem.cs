/*
 * An AnyItem extended with a double-precision Rate value.
 */
namespace Game.Model
{ 
	public class RateAnyItem : AnyItem
	{
		public double Rate;
	}
}
