/*
 * Role request naming an order by its string id.
 */
namespace Game.Request
{ 
	public class CheckOrderRequest : RoleRequestBase
	{
		public string OrderId;
	}
}
