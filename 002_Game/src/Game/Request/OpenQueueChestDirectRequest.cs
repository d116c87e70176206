/*
 * Role request naming the queued chest to open directly by ChestId.
 */
namespace Game.Request
{ 
    public class OpenQueueChestDirectRequest : RoleRequestBase
    {
	    public string ChestId;
    }
}
