/*
 * Empty ResponeBase subclass for selling a rune, with no payload.
 */
namespace Game.Respone
{
	public class RuneSellRespone : ResponeBase
	{
		
	}
}
