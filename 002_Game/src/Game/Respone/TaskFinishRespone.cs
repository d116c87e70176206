/*
 * Field-free ResponeBase subclass for finishing a task.
 */
namespace Game.Respone
{
	public class TaskFinishRespone : ResponeBase
	{
	}
}
