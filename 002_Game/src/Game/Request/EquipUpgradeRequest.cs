/*
 * Role request naming the equipment to upgrade by its id.
 */
namespace Game.Request
{ 
	public class EquipUpgradeRequest : RoleRequestBase
	{
		public string EquipId;
	}
}
