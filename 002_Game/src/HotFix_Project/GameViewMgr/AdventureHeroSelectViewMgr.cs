/*
 * Lets the player pick a hero for the adventure team from a paged bag view. Refresh keeps the
 * player's heroes whose country matches the current role's race or is neutral. It drops expired
 * recruits and heroes already in StoryGameViewMgr's adventure team, and RefreshData then sorts the
 * rest and shows the first page. The page buttons slice TempHeroDatas by the view's current page.
 * Choosing a slot hands the hero's GuidId to StoryGameViewMgr.ChangeHeroToTeam, and Close then
 * reopens and refreshes the story view. Init must run before Instance is used, and
 * StoryGameViewMgr.Instance must exist for Refresh, selection and Close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.Model.Middle;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// 选择英雄加入冒险队伍
    /// </summary>
    public class AdventureHeroSelectViewMgr : ViewMgrBase
    {
        public static AdventureHeroSelectViewMgr Instance;
        public AdventureHeroSelectView View;

        /// <summary>
        /// The full filtered and sorted list that the page callbacks slice; it is replaced on each
        /// RefreshData.
        /// </summary>
        public List<HeroData> TempHeroDatas;
        public List<HeroData> CurPageHeros;

        public BagViewMgr BagViewMgr;

        public static void Init(AdventureHeroSelectView view)
        {
            Instance = new AdventureHeroSelectViewMgr(view);
        }

        public AdventureHeroSelectViewMgr(AdventureHeroSelectView view)
        {
            View = view;
            this.BaseView = view;
            BagViewMgr = new BagViewMgr(View.BagMgr);
            // Auto-selection is turned off and the selection marker hidden, so a click acts only
            // as a pick handled by SelectItem.
            View.BagMgr.CancelAutoSelect = true;
            View.BagMgr.ObjSelect.gameObject.SetActiveWhenNeeded(false);
            CurPageHeros = new List<HeroData>();
            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;
            View.BagMgr.OnSelectBagItem = SelectItem;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
        }

        private void SelectItem(BagItem obj)
        {
            // An empty slot sends an empty string as the id; only a slot with data is looked up
            // through BagViewMgr.FindItem.
            var  guidId = "";
            if (obj.HaveData)
            {
                guidId = BagViewMgr.FindItem(obj).HeroData.GuidId;
            }
            StoryGameViewMgr.Instance.ChangeHeroToTeam(guidId);
            //回到之前的界面并刷新
            Close(null);
        }


        public override void Refresh()
        {
            base.Refresh();
            RoleJobDefine curRole = StoryGameViewMgr.Instance.CurRole;
            var heros = GameGloble.Role.Hero.Where(p=>new HeroDefine(p.GuidId).Country==curRole.Race ||
            new HeroDefine(p.GuidId).Country == Race.Neutral
            ).ToList();
            heros = heros.Where(p => p.GetRecruitState() != RecruitType.Expired).ToList();

            //去掉已经入冒险队的人
            List<HeroData> curTeamHeros = StoryGameViewMgr.Instance.StoreAdventureHeros;
            // Matching is by GuidId, and each team hero removes at most one entry from the
            // candidate list.
            for (int i = 0; i < curTeamHeros.Count; i++)
            {
                var hd = heros.FirstOrDefault(p => p.GuidId == curTeamHeros[i].GuidId);
                if(hd!=null)
                    heros.Remove(hd);
            }
            RefreshData(heros);
        }

        public void RefreshData(List<HeroData> datas)
        {
            if (datas == null)
                datas = new List<HeroData>();
            TempHeroDatas = new List<HeroData>(
                datas.OrderByDescending(p => p.Rare)
                .ThenByDescending(r => r.Star)
                .ThenByDescending(o => o.Lv));
            View.BagCurPage = 0;
            // This is the last zero-based page index. With CountInPage 8, 17 heroes give 16 / 8 =
            // 2, shown as 1/3. With no heroes, -1 / 8 truncates to 0, so one empty page shows as
            // 1/1.
            View.BagMaxPage = (TempHeroDatas.Count - 1) / View.BagMgr.CountInPage;

            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);

            CurPageHeros = new List<HeroData>(TempHeroDatas.Take(View.BagMgr.CountInPage));
            BagViewMgr.RefreshHero(CurPageHeros);
        }

        private void GoNextPage()
        {
            if (View.BagCurPage >= View.BagMaxPage)
                return;
            var count = View.BagMgr.CountInPage;
            View.BagCurPage++;
            View.BagCurPage = Math.Min(View.BagCurPage, View.BagMaxPage);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);

            // On page 2 with 8 per page, this skips 16 and takes up to 8, so the last page may
            // hold fewer items.
            CurPageHeros = new List<HeroData>(TempHeroDatas.Skip(View.BagCurPage * count).Take(count));
            BagViewMgr.RefreshHero(CurPageHeros);
        }

        private void GoBackPage()
        {
            if (View.BagCurPage <= 0)
                return;
            var count = View.BagMgr.CountInPage;
            View.BagCurPage--;

            View.BagCurPage = Math.Max(View.BagCurPage, 0);
            View.BagMgr.DesPage.text = string.Format("{0}/{1}", View.BagCurPage + 1, View.BagMaxPage + 1);

            CurPageHeros = new List<HeroData>(TempHeroDatas.Skip(View.BagCurPage * count).Take(count));
            BagViewMgr.RefreshHero(CurPageHeros);
        }
        public override void Close(UnityEngine.GameObject go)
        {
            base.Close(go);
            StoryGameViewMgr.Instance.Open();//得加这个
            StoryGameViewMgr.Instance.Refresh();//刷新英雄状态
        }
    }
}
