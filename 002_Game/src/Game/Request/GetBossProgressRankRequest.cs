/*
 * Derives from RequestBase, so it sends only a token and no role id.
 */
namespace Game.Request
{
	public class GetBossProgressRankRequest : RequestBase
	{

    }
}
