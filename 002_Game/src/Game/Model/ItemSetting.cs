/*
 * Base for the rune, equip and hero settings: Guid, rarity and race.
 */
namespace Game.Model
{ 
    public class ItemSetting
    {
	    public string Guid;
	    public Rare Rare;
	    public Race Race;
    }
}
