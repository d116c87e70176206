/*
 * Builds on the token-only RequestBase and adds a stage string; it has no role id.
 */
namespace Game.Request
{
	public class GetBossRankRequest : RequestBase
	{
		public string Stage;
	}
}
