/*
 * Role request putting an equipment id into a hero's numbered equipment slot.
 */
namespace Game.Request
{ 
    public class HeroChangeEquipRequest : RoleRequestBase
    {
	    public string HeroId;
	    public string EquipId;
	    public int EquipIndex;
	    
    }
}
