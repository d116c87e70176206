/*
 * Price entry keyed by rune Guid, with PriceBase cost and gain lists.
 */
namespace Game.Model
{ 
    public class RuneMakePrice : PriceBase
    {
	    public string Guid;
    }
}
