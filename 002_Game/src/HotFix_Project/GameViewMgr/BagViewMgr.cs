/*
 * Wraps each cell of a BagMgr in a BagItemData, in the same order, and fills the cells from model
 * lists. Every Refresh method follows the same steps: clear all cells, put the items into cells 0,
 * 1, 2 and so on in sequence order, and then select the first cell through Mgr.OnSelectItem unless
 * Mgr.CancelAutoSelect is set. An empty sequence leaves every cell cleared and selects nothing.
 * FindItem maps a clicked cell back to its wrapper.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using HotFix_Project;
using Game.Model;

namespace HotFix_Project.GameViewMgr
{
    public class BagViewMgr
    {
        /// <summary>
        /// The bag whose cells are wrapped. Its CancelAutoSelect flag and OnSelectItem callback
        /// decide what happens after a refresh.
        /// </summary>
        public BagMgr Mgr;
        //item绑定数据
        public List<BagItemData> Items = new List<BagItemData>();

        public BagViewMgr(BagMgr mgr)
        {
            Mgr = mgr;
            // The wrappers are added in the same order as mgr.Items, so Items[i] wraps
            // mgr.Items[i].
            foreach (var cell in mgr.Items)
            {
                Items.Add(new BagItemData(cell));
            }
        }


        public void Clear()
        {
            foreach (var item in Items)
            {
                item.Clear();
            }
        }

        public void RefreshEquip(IEnumerable<Game.Model.EquipData> datas)
        {
            // All cells are cleared first, so cells past the end of the new list show as empty.
            Clear();
            // An array input is used as it is. Any other sequence is turned into an array, so the
            // input is enumerated only once.
            var eds = datas as Game.Model.EquipData[] ?? datas.ToArray();
            if (eds.ToArray().Length == 0)
                return;
            // The index starts at -1 and is increased before use, so the first item goes into cell
            // 0.
            int index = -1;
            foreach (var data in eds)
            {
                index++;
                Items[index].RefreshEquip(data);
            }
            if (Mgr.CancelAutoSelect)
            {
                return;
            }
            // This selects the first cell, which now holds the first item of the list.
            Mgr.OnSelectItem(Mgr.Items[0]);
        }

        public void RefreshTitle(IEnumerable<RoleTitleData> datas)
        {
            Clear();
            var eds = datas as RoleTitleData[] ?? datas.ToArray();
            if (eds.ToArray().Length == 0)
                return;
            int index = -1;
            foreach (var data in eds)
            {
                index++;
                Items[index].RefreshTitle(data);
            }
            if (Mgr.CancelAutoSelect)
            {
                return;
            }
            Mgr.OnSelectItem(Mgr.Items[0]);
        }

        public void RefreshProp(IEnumerable<PropData> datas)
        {
            Clear();
            var eds = datas as PropData[] ?? datas.ToArray();
            if (eds.ToArray().Length == 0)
                return;
            int index = -1;
            foreach (var data in eds)
            {
                index++;
                Items[index].RefreshProp(data);
            }
            if (Mgr.CancelAutoSelect)
            {
                return;
            }
            Mgr.OnSelectItem(Mgr.Items[0]);
        }

        public void RefreshRune(IEnumerable<RuneData> datas)
        {
            Clear();
            var eds = datas as RuneData[] ?? datas.ToArray();
            if (eds.ToArray().Length == 0)
                return;
            int index = -1;
            foreach (var data in eds)
            {
                index++;
                Items[index].RefreshRune(data);
            }
            if (Mgr.CancelAutoSelect)
            {
                return;
            }
            Mgr.OnSelectItem(Mgr.Items[0]);
        }

        public void RefreshChess(IEnumerable<CharacterData> datas)
        {
            Clear();
            var eds = datas as CharacterData[] ?? datas.ToArray();
            if (eds.ToArray().Length == 0)
                return;
            int index = -1;
            foreach (var data in eds)
            {
                index++;
                Items[index].RefreshChess(data);
            }

            if (Mgr.CancelAutoSelect)
            {
                return;
            }
            Mgr.OnSelectItem(Items[0].Item);
        }

        public void RefreshHero(IEnumerable<Game.Model.HeroData> datas)
        {
            Clear();
            var eds = datas as HeroData[] ?? datas.ToArray();
            if (eds.ToArray().Length == 0)
                return;
            int index = -1;
            foreach (var data in eds)
            {
                index++;
                Items[index].RefreshHero(data);
            }

            if (Mgr.CancelAutoSelect)
            {
                return;
            }
            Mgr.OnSelectItem(Items[0].Item);
        }

        public BagItemData FindItem(BagItem bagItem)
        {
            // Matches by reference to the cell and returns null when no wrapper holds that cell.
            return Items.Find(r => r.Item == bagItem);
        }
    }
}
