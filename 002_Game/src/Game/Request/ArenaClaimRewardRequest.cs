/*
 * Role request naming the arena reward entry to claim by its Guid.
 */
namespace Game.Request
{
	public class ArenaClaimRewardRequest : RoleRequestBase
	{
		public string RewardGuid;
	}
}
