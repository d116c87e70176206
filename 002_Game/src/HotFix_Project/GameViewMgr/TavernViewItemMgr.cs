/*
 * Holds one tavern entry's view and its TavernDefine. Clear drops the config and blanks the icon,
 * name and win marker.
 */
using Game;
using Game.Model;

namespace HotFix_Project.GameViewMgr
{
    public class TavernViewItemMgr
    {
        public TavernViewItem Item;
        public TavernDefine Config;

        public TavernViewItemMgr(TavernViewItem item)
        {
            Item = item;
        }

        public void Clear()
        {
            Config = null;
            ResMgr.Intance.SetEmpty(Item.Icon);
            Item.DesName.text = "";
            Item.ObjWin.SetActive(false);
        }
    }
}
