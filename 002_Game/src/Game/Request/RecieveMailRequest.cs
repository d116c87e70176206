/*
 * Role request naming the mail to receive by its id.
 */
namespace Game.Request
{
	public class RecieveMailRequest : RoleRequestBase
	{
		public string MailId;
	}
}
