/*
 * Role request naming the queued chest to open by ChestId.
 */
namespace Game.Request
{ 
    public class OpenQueueChestRequest : RoleRequestBase
    {
	    public string ChestId;
    }
}
