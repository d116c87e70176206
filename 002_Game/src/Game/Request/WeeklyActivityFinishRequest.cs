/*
 * Role request naming the weekly activity to finish by its id.
 */
namespace Game.Request
{ 
	public class WeeklyActivityFinishRequest : RoleRequestBase
	{
		public string ActivityId;
	}
}
