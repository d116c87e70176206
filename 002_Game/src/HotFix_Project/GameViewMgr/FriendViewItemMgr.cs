/*
 * Bundles a FriendViewItem view with the friend model and role summary that callers assign.
 */
using Game.Model;

namespace HotFix_Project.GameViewMgr
{
	public class FriendViewItemMgr
	{
		public Friend Model;

		public SimpleRole SimpleRole;

		public FriendViewItem Item;

		public FriendViewItemMgr(FriendViewItem item)
		{
			Item = item;
		}
	}
}
