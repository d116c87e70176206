/*
 * Role request naming the equipment to sell by its id.
 */
namespace Game.Request
{ 
	public class EquipSellRequest : RoleRequestBase
	{
		public string EquipId;
	}
}
