/*
 * Config record pairing a tavern Guid with a stage number.
 */
namespace Game.Model
{ 
    public class TavernSetting
    {
	    public string Guid;
	    public int Stage;
    }
}
