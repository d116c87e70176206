/*
 * Drives a team-editing screen where the player moves up to five heroes from a paged, sortable bag
 * into team slots. Slot 0 is reserved for the hero flagged SetBoss. Each pick or removal first
 * writes the slot contents to local storage. RefreshTeamMember then reloads that stored team and
 * redraws the slots, the king flag and the map shadows, and BagFilter rebuilds the bag without the
 * team members. EditorTeamItemMgr wraps one slot widget, and EditorHeroItem records which map cell
 * a hero's shadow occupies. Init must run before Instance is used, since the constructor wires
 * every button, tab, slot and bag callback.
 */
using Game;
using Game.Model;
using HotFix_Project.Fight;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// Wraps one team-slot widget. HeroData is the hero shown in it, and null means the slot is
    /// empty. BagItem renders that hero's card inside the slot.
    /// </summary>
    public class EditorTeamItemMgr
    {
        public EditorTeamItem Item;
        public HeroData HeroData;
        public BagItemData BagItem;
        public EditorTeamItemMgr(EditorTeamItem editor)
        {
            Item = editor;
            this.BagItem = new BagItemData(Item.BagItem);
        }
        /// <summary>
        /// Sets HeroData to null as well as blanking the images, so SelectHeroToTeam's search for a
        /// slot with null HeroData treats this slot as free again.
        /// </summary>
        public void Clear()
        {
            this.BagItem.Clear();
            ResMgr.Intance.SetEmpty(Item.ImageWord);
            ResMgr.Intance.SetEmpty(Item.ImageCharacter);
            HeroData = null;
        }
        /// <summary>
        /// A null hero is ignored and the slot keeps whatever it showed before. The word sprite is
        /// named "word" plus the character value, and the character sprite uses the character
        /// value's text.
        /// </summary>
        public void RefreshHero(HeroData data)
        {
            if (data == null)
                return;
            HeroData = data;
            var GuidId = HeroData.GuidId;
            var character = data.Character;
            var wordName = "word" + character;
            this.BagItem.RefreshHero(HeroData);
            ResMgr.Intance.SetSprite(Item.ImageWord, wordName);
            ResMgr.Intance.SetSprite(Item.ImageCharacter, character.ToString());
            Item.ImageCharacter.SetNativeSize();
        }
    }
    /// <summary>
    /// One shadow placed by RefreshMapShow. Poxy is the grid coordinate that CheckMapSeatHaveHero
    /// compares, and MapIndex is the flat index into View.MapShow that is blanked on the next
    /// redraw.
    /// </summary>
    public class EditorHeroItem
    {
        public String Id;
        public Vector2 Poxy;
        public int MapIndex;
    }
    public class EditorTeamViewMgr : ViewMgrBase
    {
        public static EditorTeamViewMgr Instance;
        public EditorTeamView View;
        public List<EditorTeamItemMgr> Items = new List<EditorTeamItemMgr>();
        /// <summary>指示上一次筛选背包</summary>
        public int CurFilter;
        /// <summary>
        /// True while slot 0 holds the boss hero. SelectHeroToTeam sets it on the first pick, and
        /// CheckHaveKing recomputes it after every reload.
        /// </summary>
        public bool HaveKing;
        /// <summary> 临时保存已经满足上阵队列条件的英雄先,当玩家确定编辑队列后再保存到本地,否则不保存 </summary>
        public List<EditorHeroItem> TempStoreMapHero;
        /// <summary> 存储当前筛选出来作为显示在背包中的英雄的数据集合 </summary>
        public List<HeroData> TempHeroInBagDatas;
        /// <summary>存储编辑中的队伍英雄</summary>
        public List<HeroData> TempHeroInTeamDatas;
        public BagViewMgr BagViewMgr;
        /// <summary>
        /// Creates the shared instance. Nothing else assigns Instance, so this must be called
        /// before any code reads it.
        /// </summary>
        public static void Init(EditorTeamView view)
        {
            Instance = new EditorTeamViewMgr(view);
        }
        public EditorTeamViewMgr(EditorTeamView view)
        {
            this.View = view;
            this.BaseView = view;
            this.TempStoreMapHero = new List<EditorHeroItem>();
            this.TempHeroInTeamDatas = new List<HeroData>();
            this.BagViewMgr = new BagViewMgr(View.BagMgr);
            this.View.BagMgr.CancelAutoSelect = true;
            view.BagMgr.ObjSelect.gameObject.SetActive(false);
            this.View.BagMgr.OnSelectBagItem = SelectHeroToTeam;
            this.View.BagMgr.OnNextPage = GoNextPage;
            this.View.BagMgr.OnLastPage = GoBackPage;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.MaskBg.gameObject).onClick = Close;
            EventTriggerListener.Get(this.View.BtnSetPos.gameObject).onClick = OpenSetPositonView;
            foreach (var item in View.TabList)
            {
                EventTriggerListener.Get(item).onClick = BagFilter;
            }
            // One EditorTeamItemMgr is made per slot widget, in View.Items order, so Items[0] is
            // the boss slot. Clicking a slot removes its hero.
            foreach (var item in View.Items)
            {
                var teamItem = new EditorTeamItemMgr(item);
                this.Items.Add(teamItem);
                EventTriggerListener.Get(item.gameObject).onClick = RemoveTeamer;
            }
            GameExtension.SetActiveWhenNeeded(this.View.DesTip.gameObject, false);
        }
        /// <summary>
        /// 打开自定义阵型页面的内层逻辑
        /// </summary>
        /// <param name="obj"></param>
        private void OpenSetPositonView(GameObject obj)
        {
            EditorTeamPositionViewMgr.Instance.Open();
            EditorTeamPositionViewMgr.Instance.RefreshData();
        }
        // 英雄编辑队列
        private void SelectHeroToTeam(BagItem obj)
        {
            var heroData = this.BagViewMgr.FindItem(obj).HeroData;
            if (heroData == null)
                return;
            if (heroData.IsExpedition(GameGloble.Role))
            {
                TipsViewMgr.Instance.ShowFloatTips("该英雄正在远征中", 2.4f);
                return;
            }
            // The team size comes from the last reload of stored data, so a sixth pick is ignored.
            if (TempHeroInTeamDatas.Count >= 5) return;
            // With no boss yet, the picked hero goes to slot 0 and becomes the boss. Otherwise it
            // goes to the first slot whose HeroData is null.
            if (!HaveKing)
            {
                Items[0].RefreshHero(heroData);
                HaveKing = true;
                heroData.SetBoss = true;
            }
            else
            {
                var emptyItem = Items.Find(p => p.HeroData == null);
                emptyItem.RefreshHero(heroData);
            }
            AudioController.Play(string.Format("{0}_select", heroData.GuidId));
            // The order matters. The slots are saved first, and RefreshTeamMember then rebuilds
            // them from that saved data. After that, BagFilter reapplies the current tab and uses
            // the refreshed TempHeroInTeamDatas to drop the new member from the bag.
            this.StoreTeamInfoToLocal();
            RefreshTeamMember();
            BagFilter(this.View.TabList[CurFilter]);
        }

        private void RemoveTeamer(GameObject obj)
        {
            AudioController.Play("tap_bag");
            var com = obj.GetComponent<EditorTeamItem>();
            var item = Items.Find(r => r.Item == com);

            var heroData = item.HeroData;
            if (heroData == null) return;
            // The hero's team index and boss flag are cleared before saving. If the removed hero
            // was the boss, the next reload finds no SetBoss hero and HaveKing becomes false, so
            // the next pick becomes the boss.
            heroData.InTeamIndex = 0;
            heroData.SetBoss = false;
            item.HeroData = null;
            StoreTeamInfoToLocal();
            RefreshTeamMember();
            BagFilter(this.View.TabList[CurFilter]);
        }

        private void RefreshTeamMember()
        {
            this.TempHeroInTeamDatas = FightHelp.GetLocalTeamHeros(GameGloble.CurGameMode, Race.Hum);
            foreach (var item in this.Items)
            {
                item.Clear();
            }
            // Non-boss heroes fill slots from 1 upward in stored order, and CheckHaveKing then
            // puts the boss in slot 0. For example, a stored order of [B, A(boss), C] gives slot 0
            // A, slot 1 B and slot 2 C.
            int _i = 1;
            foreach (var heroData in this.TempHeroInTeamDatas)
            {
                if (heroData.SetBoss)
                {
                    continue;
                }
                Items[_i].RefreshHero(heroData);
                _i++;
            }
            this.CheckHaveKing(this.TempHeroInTeamDatas);
            this.RefreshMapShow();
            this.CheckTeamRace(this.TempHeroInTeamDatas);

        }

        private void CheckTeamRace(List<HeroData> teamHeros)
        {
        }
        /// <summary>
        /// 检查在队伍内的英雄阵营冲突
        /// </summary>
        /// <param name="teamHeros"></param>
        /// <returns></returns>
        private int CheckSubPro(List<HeroData> teamHeros)
        {
            var dic = new Dictionary<FightRace, int>();
            foreach (var fightRace in Enums.AllFightRace)
            {
                dic.Add(fightRace, 0);
            }
            var heros = teamHeros.Select(p => new HeroDefine(p)).ToList();
            foreach (var heroItem in heros)
            {
                foreach (var fightRace in heroItem.MyFightRace)
                {
                    dic[fightRace]++;
                }
            }
            var maxValue = dic.Values.Max();
            var mainRace = FightRace.Hum;
            foreach (var item in dic)
            {
                if (item.Value == maxValue)
                {
                    mainRace = item.Key;
                    break;
                }
            }

            return heros.Count(p => !p.MyFightRace.Contains(mainRace));
        }

        private void CheckHaveKing(List<HeroData> teamHeros)
        {
            var hasKing = teamHeros.FirstOrDefault(p => p.SetBoss);
            if (hasKing != null)
            {
                Items[0].RefreshHero(hasKing);
                HaveKing = true;
            }
            else
                HaveKing = false;
        }
        /// <summary>
        /// 刷新职业所对应的站位
        /// </summary>
        public void RefreshMapShow()
        {
            // Reads the team from local storage, not from TempHeroInTeamDatas.
            var teamHeros = FightHelp.GetLocalTeamHeros(GameGloble.CurGameMode, Race.Hum);
            //清除
            foreach (var item in this.TempStoreMapHero)
            {
                var empty = this.View.MapShow[item.MapIndex];
                ResMgr.Intance.SetEmpty(empty);
            }
            this.TempStoreMapHero.Clear();
            //判断职业，刷新职业站位
            var userDefinedZhenXing = FightHelp.GetUserDefinedZhenXing();
            var zhenXing = GameGloble.LoacalTeamMode;
            // tempIndex is the hero's position in teamHeros, and it selects that hero's cell from
            // the user-defined formation.
            var tempIndex = -1;
            foreach (var heroData in teamHeros)
            {
                tempIndex = tempIndex + 1;
                var character = heroData.Character;
                var preposition = FightConst.GetMyPosSeat(heroData, zhenXing);
                // In the custom formation, the user's chosen cell for this hero is tried before
                // the default seats from GetMyPosSeat.
                if (GameGloble.LoacalTeamMode == ZhenXing.自定义阵型)
                {
                    var normalPos = userDefinedZhenXing[tempIndex];
                    preposition.Insert(0, normalPos);
                }
                foreach (var index in preposition)
                {
                    // The grid is five cells wide, so (x=2, y=1) maps to index 7.
                    var mapIndex = (int)(index.x + index.y * 5);
                    // The first free candidate wins. Cells taken by earlier heroes in this pass
                    // are skipped, and a hero whose candidates are all taken gets no shadow.
                    if (!CheckMapSeatHaveHero(index))
                    {
                        var pix = string.Format("shadow{0}", character);
                        var img = this.View.MapShow[mapIndex];
                        ResMgr.Intance.SetSprite(img, pix);
                        img.SetNativeSize();
                        this.TempStoreMapHero.Add(new EditorHeroItem()
                        {
                            Id = heroData.GuidId,
                            MapIndex = mapIndex,
                            Poxy = index
                        });
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 检查位置是否有英雄
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool CheckMapSeatHaveHero(Vector2 index)
        {
            if (TempStoreMapHero.Exists(p => p.Poxy == index))
                return true;
            return false;
        }
        /// <summary>
        /// 筛选背包
        /// </summary>
        /// <param name="obj"></param>
        private void BagFilter(GameObject obj)
        {
            AudioController.Play("tap_tab");
            // The clicked tab's position picks the sort order. It is kept in CurFilter so that
            // picks and removals reapply the same tab. A tab outside 0–3 leaves showList empty,
            // which clears the bag.
            var index = this.View.TabList.IndexOf(obj);
            CurFilter = index;
            var showList = new List<HeroData>();
            //根据不同的筛选条件显示英雄
            switch (index)
            {
                case 0:
                    showList = GameGloble.Role.GetHeroOrderDesByRare();
                    break;
                case 1:
                    showList = GameGloble.Role.GetHeroOrderDesByStar();
                    break;
                case 2:
                    showList = GameGloble.Role.GetHeroOrderDesByLv();
                    break;
                case 3:
                    showList = GameGloble.Role.GetHeroOrderByGetTime();
                    break;
                default:
                    break;
            }
            //过滤测试英雄
            showList = showList.Where(p => p.GetRecruitState() != RecruitType.Expired).ToList();
            //过滤掉队伍成员
            showList = showList.Where(p => !this.TempHeroInTeamDatas.Exists(r => r.GuidId == p.GuidId)).ToList();
            if (showList.Count == 0)
            {
                this.BagViewMgr.Clear();
                return;
            }
            TempHeroInBagDatas = showList;
            this.View.TempHeroCount = TempHeroInBagDatas.Count;
            View.BagCurPage = 0;
            // Pages are zero-based. With 13 heroes and 6 per page, BagMaxPage is (13-1)/6 = 2 and
            // the label reads "1/3".
            View.BagMaxPage = (TempHeroInBagDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);
            var showDatas = TempHeroInBagDatas.Take(View.BagMgr.CountInPage);
            this.BagViewMgr.RefreshHero(showDatas);
            this.DoExpeditionHeroTip(showDatas);
        }
        /// <summary>
        /// Writes the expedition label onto the bag card at the same position as each shown hero,
        /// so card i describes showList[i].
        /// </summary>
        private void DoExpeditionHeroTip(IEnumerable<HeroData> showDatas)
        {
            var showList = showDatas.ToList();
            int index = -1;
            for (int i = 0; i < showList.Count; i++)
            {
                index++;
                var data = showList[i];
                this.BagViewMgr.Items[index].Item.DesName.text = data.IsExpedition(GameGloble.Role) ? "远征中" : "";
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void GoNextPage()
        {
            // The next page shows TempHeroInBagDatas from BagCurPage*CountInPage onward. For
            // example, page 1 with 6 per page shows items 6–11.
            if (View.BagCurPage >= View.BagMaxPage) return;
            var pageCount = View.BagMgr.CountInPage;
            View.BagCurPage++;
            View.BagCurPage = Mathf.Min(View.BagCurPage, View.BagMaxPage);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);
            var showDatas = TempHeroInBagDatas.Skip(View.BagCurPage * pageCount).Take(pageCount);
            this.BagViewMgr.RefreshHero(showDatas);
            this.DoExpeditionHeroTip(showDatas);
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void GoBackPage()
        {
            // This mirrors GoNextPage and stops at page 0.
            if (View.BagCurPage <= 0) return;
            var pageCount = View.BagMgr.CountInPage;
            View.BagCurPage--;
            View.BagCurPage = Mathf.Max(View.BagCurPage, 0);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);
            var showDatas = TempHeroInBagDatas.Skip(View.BagCurPage * pageCount).Take(pageCount);
            this.BagViewMgr.RefreshHero(showDatas);
            this.DoExpeditionHeroTip(showDatas);
        }

        /// <summary>
        /// 刷新编辑界面
        /// </summary>
        public override void Refresh()
        {
            // All tabs are switched off first. The team is then reloaded before filtering, so the
            // bag excludes current members. Finally the first tab is switched on and its sort is
            // applied.
            base.Refresh();
            foreach (var item in this.View.TabList)
            {
                item.GetComponent<UnityEngine.UI.Toggle>().isOn = false;
            }
            this.RefreshTeamMember();
            this.View.TabList[0].GetComponent<UnityEngine.UI.Toggle>().isOn = true;
            BagFilter(this.View.TabList[0]);
        }

        public override void Open()
        {
            base.Open();
        }
        /// <summary>
        /// 将英雄队伍信息保存到本地
        /// </summary>
        private void StoreTeamInfoToLocal()
        {
            // The hero in slot i, or null for an empty slot, is stored at index i. Storage
            // therefore keeps slot positions, with the boss at index 0.
            var heros = new HeroData[5];
            var tempIndex = -1;
            foreach (var item in Items)
            {
                tempIndex = tempIndex + 1;
                heros[tempIndex] = item.HeroData;
            }
            FightHelp.StoreLocalTeamInfo(heros, GameGloble.CurGameMode, Race.Hum);
        }
        public override void Close(GameObject go)
        {
            // After closing, the map scene is moved back to its origin and the map selection view
            // is reopened with refreshed player info.
            base.Close(go);
            if (MapSelectViewMgr.Instance.CurScene != null)
            {
                MapSelectViewMgr.Instance.CurScene.transform.localPosition = Vector3.zero;
            }
            MapSelectViewMgr.Instance.RefreshPlayerInfo();
            MapSelectViewMgr.Instance.Open();
        }
    }
}
