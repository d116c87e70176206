/*
 * Role request naming the shop chest to open.
 */
namespace Game.Request
{ 
    public class OpenShopChestRequest : RoleRequestBase
    {
	    public string ChestName;
    }
}
