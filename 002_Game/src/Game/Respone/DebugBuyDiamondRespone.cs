/*
 * Subclass of ResponeBase for DebugBuyDiamond with no members of its own.
 */
namespace Game.Respone
{
    public class DebugBuyDiamondRespone : ResponeBase
    {
    }
}
