/*
 * Pairs a shop treasure item view with its shop config. The constructor stores only the item, and
 * the config is assigned separately.
 */
using Game;
using Game.Model;
using HotFix_Project;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class TreasureItemMgr
    {
        public TreasureShopDefine TreasureShopConfig;
        public TreasureItemMgr(TreasureItem item)
        {
            Item = item;
        }

        public TreasureItem Item { get; set; }
    }
}
