/*
 * Provides a lazily created singleton for a hero selection view manager with no other members.
 */
namespace HotFix_Project.GameViewMgr
{
    public class HeroSelectViewMgr
    {
        public static HeroSelectViewMgr Instance { get { return _instance ?? (_instance = new HeroSelectViewMgr()); } }
        private static HeroSelectViewMgr _instance;
        public HeroSelectViewMgr()
        {
        }
       
    }
}
