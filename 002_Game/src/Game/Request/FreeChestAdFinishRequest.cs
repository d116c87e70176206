/*
 * Role request naming the finished advertisement by its id.
 */
namespace Game.Request
{ 
    public class FreeChestAdFinishRequest : RoleRequestBase
    {
	    public string AdId;
	    
    }
}
