/*
 * Role request naming the hero to upgrade by its id.
 */
namespace Game.Request
{
	public class HeroUpgradeRequest : RoleRequestBase
	{
		public string HeroId;
	}
}
