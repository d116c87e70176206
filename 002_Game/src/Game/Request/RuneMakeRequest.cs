/*
 * Role request selecting a rune make entry by its id.
 */
namespace Game.Request
{
	public class RuneMakeRequest : RoleRequestBase
	{
		public string MakeId;
	}
}
