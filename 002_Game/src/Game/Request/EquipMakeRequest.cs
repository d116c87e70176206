/*
 * Role request selecting an equipment make entry by its id.
 */
namespace Game.Request
{ 
	public class EquipMakeRequest : RoleRequestBase
	{
		public string MakeId;
	}
}
