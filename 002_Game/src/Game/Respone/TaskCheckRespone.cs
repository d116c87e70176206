/*
 * Empty ResponeBase subclass for a task check, with no payload.
 */
namespace Game.Respone
{
	public class TaskCheckRespone : ResponeBase
	{
	}
}
