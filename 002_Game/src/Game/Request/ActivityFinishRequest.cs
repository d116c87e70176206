/*
 * Role request naming the activity by its string id.
 */
namespace Game.Request
{
	public class ActivityFinishRequest : RoleRequestBase
	{
		public string ActivityId; 
	}
}
