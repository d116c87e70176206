/*
 * Field-free ResponeBase subclass for receiving mail.
 */
namespace Game.Respone
{
	public class RecieveMailRespone : ResponeBase
	{
	}
}
