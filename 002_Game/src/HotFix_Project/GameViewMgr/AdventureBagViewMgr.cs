/*
 * Adventure bag view manager derived from ViewMgrBase with a static Instance. RefreshRoleInfo
 * reads the current adventure role from AdventureViewMgr and the skeleton graphic of
 * StoryGameViewMgr's view.
 */
using Assets.zScripts;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.Model.Middle;
namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// Adventure bag view mgr.
    /// 冒险包裹的一些特殊方法在这里
    /// </summary>
    public class AdventureBagViewMgr : ViewMgrBase
    {
        public static AdventureBagViewMgr Instance;

        public void RefreshRoleInfo()
        {
            var adRoleMgr = AdventureViewMgr.Instance.CurAdRole;
            var view = StoryGameViewMgr.Instance.View.SkeletonGraphic;
        }
    }

}
