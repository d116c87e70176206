/*
 * Config record mapping a leader Guid to its race.
 */
namespace Game.Model
{ 
    public class LeaderSetting
    {
	    public string Guid;
	    public Race Race;
    }
}
