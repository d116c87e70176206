/*
 * Role request naming the queued chest by ChestGuid rather than ChestId.
 */
namespace Game.Request
{ 
    public class OpenQueueChestPayRequest : RoleRequestBase
    {
	    public string ChestGuid;
    }
}
