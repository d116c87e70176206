/*
 * Role request naming a chest and how many of it to buy.
 */
namespace Game.Request
{ 
	public class BuyChestRequest : RoleRequestBase
	{
		public string ChestName;
		public int ChestCount;
	}
}
