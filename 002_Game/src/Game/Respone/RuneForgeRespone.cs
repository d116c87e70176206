/*
 * Field-free ResponeBase subclass for forging a rune.
 */
namespace Game.Respone
{
	public class RuneForgeRespone : ResponeBase
	{
	}
}
