/*
 * Field-free ResponeBase subclass for finishing a weekly activity.
 */
namespace Game.Respone
{
	public class WeeklyActivityFinishRespone : ResponeBase
	{
	}
}
