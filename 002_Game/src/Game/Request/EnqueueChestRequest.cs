/*
 * Role request naming, by id, the chest to add to the queue.
 */
namespace Game.Request
{ 
	public class EnqueueChestRequest : RoleRequestBase
	{
		public string ChestId; 
	}
}
