/*
 * Empty ResponeBase subclass for the weekly activity check.
 */
namespace Game.Respone
{
	public class WeeklyActivityCheckRespone : ResponeBase
	{
	}
}
