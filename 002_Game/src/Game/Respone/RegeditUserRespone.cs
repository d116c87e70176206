/*
 * Empty ResponeBase subclass for user registration, with no payload fields.
 */
namespace Game.Respone
{
	public class RegeditUserRespone : ResponeBase
	{
	}
}
