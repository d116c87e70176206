/*
 * Role request naming the task to finish by its id.
 */
namespace Game.Request
{
	public class TaskFinishRequest : RoleRequestBase
	{
		public string TaskId;
	}
}
