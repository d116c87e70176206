/*
 * Field-free ResponeBase subclass for making a rune.
 */
namespace Game.Respone
{
	public class RuneMakeRespone : ResponeBase
	{
	}
}
