/*
 * Config record for an expedition keyed by Guid, race and chapter, with prices, a duration, an
 * experience gain and rewards.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
    public class ExpeditionSetting
    {
	    public string Guid;
	    public Race Race;
	    public int Chapter;
	    public List<ValueItem> Prices;
	    public int Duration;
	    public int GetExp;
	    public List<AnyItem> Rewards;
    }
}
