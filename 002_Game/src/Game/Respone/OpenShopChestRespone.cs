/*
 * Field-free ResponeBase subclass for opening a shop chest.
 */
namespace Game.Respone
{ 
	public class OpenShopChestRespone : ResponeBase
	{
	}
}
