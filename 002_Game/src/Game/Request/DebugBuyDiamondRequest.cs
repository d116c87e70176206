/*
 * Debug role request carrying a diamond count as an int.
 */
namespace Game.Request
{ 
    public class DebugBuyDiamondRequest : RoleRequestBase
    {
	    public int DiamondCount;
    }
}
