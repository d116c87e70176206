/*
 * Role request naming the task to check by its id.
 */
namespace Game.Request
{
	public class TaskCheckRequest : RoleRequestBase
	{
		public string TaskId;
	}
}
