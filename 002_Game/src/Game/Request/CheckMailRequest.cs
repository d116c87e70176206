/*
 * Role request carrying a long MinMailTime value along with the role id.
 */
namespace Game.Request
{
	public class CheckMailRequest : RoleRequestBase
	{
		public long MinMailTime;
	}
}
