/*
 * Drives the title screen for the current adventure role: it fills the title slots for the role's
 * race and lets the player pick a slot and spend soul to activate or level the picked title. It
 * also shows neutral titles on hover and lists the party's heroes. Refresh first paints the slots,
 * then picks slot 0 and repaints soul, unlock state, stars, heroes and neutral titles. Unlock
 * state and stars are repainted after each purchase. A slot's sprite name stands in as the title
 * id everywhere, so every lookup depends on the sprites set by InitItem and UpdateFreeTitle.
 */
using System;
using System.Linq;
using Game;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.Fight;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class TitleActivateViewMgr : ViewMgrBase
    {
        #region Prop
        public static TitleActivateViewMgr Instance;
        public TitleActivateView View;
        /// <summary>
        /// Reads the selected slot's sprite name as the title id. It is empty when no slot has been
        /// picked, and AddTitle and ExitFreeTitle use that to mean no selection.
        /// </summary>
        public string CurTitleId
        {
            get
            {
                if (CurSlot == null) return "";
                return CurSlot.ImageIcon.sprite.name;
            }
        }

        /// <summary>
        /// Holds the description that was showing before a neutral title was hovered, so
        /// ExitFreeTitle can put it back.
        /// </summary>
        private string _storeLastDes;
        public UiSlot CurSlot;

        #endregion

        #region ForControl
        public static void Init(TitleActivateView view)
        {
            Instance = new TitleActivateViewMgr(view);
        }

        #region To

        /// <summary>
        /// Wires the back, add, title-slot and neutral-title events once. Each lambda captures its
        /// own loop element, so every slot reports itself.
        /// </summary>
        public TitleActivateViewMgr(TitleActivateView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnAdd).onClick = AddTitle;
            foreach (var p in view.TakeTitles)
            {
                EventTriggerListener.Get(p.gameObject).onClick = (go) => { OnClickItem(p); };
            }

            foreach (var o in view.RoleFreeTitles)
            {
                // The title id is read from the sprite when the pointer enters, not when the
                // handler is wired, so it picks up the sprite UpdateFreeTitle assigns later.
                EventTriggerListener.Get(o.gameObject).onEnter = (go) =>
                {
                    var title = o.ImageIcon.sprite.name;
                    EnterFreeTitle(title);
                };
                EventTriggerListener.Get(o.gameObject).onExit = (go) => { ExitFreeTitle(); };
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            // InitItem must run before slot 0 is clicked so that the slot already has a sprite
            // name. UpdateLimitInfo must come after InitItem so that it can recolor the slots
            // InitItem grayed.
            InitItem();
            OnClickItem(View.TakeTitles[0]);
            UpdateInfo();
            UpdateLimitInfo();
            UpdateHeroInfo();
            UpdateFreeTitle();
        }

        #endregion

        #endregion

        #region AboutTitle

        /// <summary>
        /// Fills TakeTitles in order with the configs for the current role's race. There must be no
        /// more race titles than slots, or the index runs past the list.
        /// </summary>
        private void InitItem()
        {
            var race = AdventureViewMgr.Instance.CurAdRole.Config.Race;
            var rts = GameGloble.RoleTiltleConfigs.Where(p => p.Race == race).ToList();
            int index = -1;
            foreach (RoleTitleDefine roleTitleDefine in rts)
            {
                index++;
                var icon = View.TakeTitles[index];
                icon.Clear();
                ResMgr.Intance.SetSprite(icon.ImageIcon, roleTitleDefine.ImageId);
                // A title with a prerequisite starts gray with a hidden name. Gray is also the
                // locked marker that UpdateDesInfo checks, and UpdateLimitInfo turns it white once
                // the prerequisite is met.
                if (!string.IsNullOrEmpty(roleTitleDefine.LimitTitle))
                {
                    icon.ImageIcon.color = Color.gray;
                    icon.DesName.text = "????";
                }
                else
                {
                    icon.ImageIcon.color = Color.white;
                    icon.DesName.text = roleTitleDefine.Name;
                }
            }
        }

        private void UpdateDesInfo()
        {
            // Builds the config from the id. If the role owns the title, it rebuilds the config
            // from the stored data so the description matches the owned record.
            var id = CurSlot.ImageIcon.sprite.name;
            var config = new RoleTitleDefine(id);
            var data = AdventureViewMgr.Instance.CurAdRole.AdRoleData.RoleTitleDatas.FirstOrDefault(p => p.GuidId == id);
            if (data != null)
            {
                config = new RoleTitleDefine(data);
            }

            if (CurSlot.ImageIcon.color == Color.white)
            {
                View.DesMiaoShu.text = config.GetDes();
            }
            else
            {
                View.DesMiaoShu.text = ("???????");
            }
        }

        /// <summary>
        /// Spends soul to activate the selected title or raise its level. Both branches charge a
        /// discounted cost, store the role and repaint the view.
        /// </summary>
        private void AddTitle(GameObject obj)
        {
            var allTitle = GameGloble.RoleTiltleConfigs.FirstOrDefault(p => p.GuidId == CurTitleId);
            if (allTitle == null)
            {
                Debug.LogError(string.Format("找不到升级的称号:{0}", CurTitleId));
                return;
            }

            var discount = GodBlessAction.Instance.GetSoulDiscount();
            var role = AdventureViewMgr.Instance.CurAdRole;
            var data = role.AdRoleData.RoleTitleDatas.FirstOrDefault(p => p.GuidId == CurTitleId);
            if (data == null)
            {
                // An unowned title costs ActivateCost[0]. The product is cast to int, which
                // truncates: a base of 101 with a discount of 0.75 gives 75.75, so 75 is charged.
                var ocost = new RoleTitleDefine(CurTitleId).ActivateCost[0];

                var curcost = (int) ((ocost) * discount);
                if (role.AdRoleData.Soul < curcost)
                {
                    //灵魂数不足
                    PanelAnimationMgr.DoPuch(View.DesSoul.gameObject, 1.4f);
                    AudioController.Play("提示不足");
                    return;
                }
                AudioController.Play("sell_plot");

                role.AdRoleData.Soul -= curcost;
                role.AdRoleData.AddTitle(CurTitleId);
                FightRoleTitleAction.Instance.ActivateLvupTitle(role, CurTitleId);
                AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                UpdateDesInfo();
                UpdateInfo();
                UpdateLimitInfo();
                // Passing false rewrites the hero slots in place instead of clearing them first.
                UpdateHeroInfo(false);
            }
            else
            {
                // For an owned title, Lv equal to ActivateCost.Count means the top level.
                // Otherwise the cost is ActivateCost[Lv - 1]. With costs [100, 200, 300] a level-2
                // title pays 200 times the discount, and a level-3 title is refused.
                var c = new RoleTitleDefine(data);
                //升级
                if (c.Data.Lv == c.ActivateCost.Count)
                {
                    TipsViewMgr.Instance.ShowFloatTips("已经升级至最高等级,无法升级了");
                    AudioController.Play("提示不足");
                    return;
                }

                var ocost = c.ActivateCost[c.Data.Lv - 1];

                var curcost = (int) ((ocost) * discount);
                if (role.AdRoleData.Soul < curcost)
                {
                    //灵魂数不足
                    PanelAnimationMgr.DoPuch(View.DesSoul.gameObject, 1.4f);
                    AudioController.Play("提示不足");
                    return;
                }
                AudioController.Play("sell_plot");

                role.AdRoleData.Soul -= curcost;
                role.AdRoleData.AddTitle(CurTitleId);
                FightRoleTitleAction.Instance.ActivateLvupTitle(role, CurTitleId);
                AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                UpdateDesInfo();
                UpdateInfo();
                UpdateLimitInfo();
                UpdateHeroInfo(false);
            }
        }

        /// <summary>
        /// The sound plays even for an empty slot. The selection only moves when the slot has a
        /// sprite name.
        /// </summary>
        private void OnClickItem(UiSlot slot)
        {
            AudioController.Play("select_fighthero");
            if (string.IsNullOrEmpty(slot.ImageIcon.sprite.name))
            {
                return;
            }
            CurSlot = slot;
            View.ObjSelect.SetParent(CurSlot.transform);
            // Parents the selection marker to the chosen slot, 74 units above its pivot.
            View.ObjSelect.localPosition = new Vector3(0, 74);
            UpdateDesInfo();
        }

        private void EnterFreeTitle(string id)
        {
            var config = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.GuidId == id);
            if (config == null)
            {
                Debug.LogError(string.Format("找不到中立称号:{0}", id));
                return;
            }
            AudioController.Play("select_fighthero");
            _storeLastDes = View.DesMiaoShu.text;

            var curd = config.Des;
            View.DesMiaoShu.text = (curd);
        }

        /// <summary>
        /// Clears the text, then restores the saved description only while a title is selected.
        /// With no selection the description stays blank.
        /// </summary>
        private void ExitFreeTitle()
        {
            View.DesMiaoShu.text = "";
            if (string.IsNullOrEmpty(CurTitleId))
            {
                return;
            }
            View.DesMiaoShu.text = (_storeLastDes);
        }

        #endregion

        #region About

        public void UpdateInfo()
        {
            var soul = AdventureViewMgr.Instance.CurAdRole.AdRoleData.Soul;
            View.DesSoul.text = soul.ToString();
        }

        /// <summary>
        /// Hides every neutral slot, then shows one slot per owned neutral title, by position. An
        /// id missing from config is logged and leaves its slot hidden.
        /// </summary>
        private void UpdateFreeTitle()
        {
            foreach (var o in View.RoleFreeTitles)
            {
                o.gameObject.SetActiveWhenNeeded(false);
            }
            var titles = AdventureViewMgr.Instance.CurAdRole.AdRoleData.RoleFreeTitles;
            for (int i = 0; i < titles.Count; i++)
            {
                var icon = View.RoleFreeTitles[i];
                var id = titles[i];
                var roleTitleFreeDefine = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.GuidId == id);
                if (roleTitleFreeDefine == null)
                {
                    Debug.LogError(string.Format("不存在中立称号:{0}", id));
                    continue;
                }
                ResMgr.Intance.SetSprite(icon.ImageIcon, roleTitleFreeDefine.ImageId);
                icon.gameObject.SetActiveWhenNeeded(true);
            }
        }

        /// <summary>
        /// Returns early when the role owns no titles, so locked slots stay gray.
        /// </summary>
        public void UpdateLimitInfo()
        {
            var take = AdventureViewMgr.Instance.CurAdRole.AdRoleData.RoleTitleDatas;
            if (take.Count == 0)
            {
                return;
            }
            foreach (var p in View.TakeTitles)
            {
                var title = p.ImageIcon.sprite.name;
                if (string.IsNullOrEmpty(title))
                {
                    continue;
                }
                var config = new RoleTitleDefine(title);
                if (string.IsNullOrEmpty(config.LimitTitle))
                {
                    continue;
                }
                // The prerequisite is matched by display name: each owned title's config is
                // rebuilt from its id and its Name is compared with LimitTitle.
                var cur = take.FirstOrDefault(l => new RoleTitleDefine(l.GuidId).Name == config.LimitTitle);
                if (cur==null)
                {
                    continue;
                }
                if (cur.Lv < config.LimitTitleLv)
                {
                    continue;
                }
                // An unlocked title becomes white and named, and shows empty stars up to the
                // smaller of its level count and its icon count.
                p.ImageIcon.color = Color.white;
                p.DesName.text = config.Name;

                //激活
                var count = Mathf.Min(config.ActivateCost.Count, p.IconList.Count);
                for (int i = 0; i < count; i++)
                {
                    var xing = p.IconList[i];
                    ResMgr.Intance.SetSprite(xing, "xing2");
                    xing.gameObject.SetActiveWhenNeeded(true);
                }
            }

            // Repaints the stars for each owned title: every level slot gets the empty sprite,
            // then the first Lv icons get the filled one. With 3 costs and Lv 2, icons 0 and 1 are
            // filled and icon 2 stays empty.
            foreach (var r in take)
            {
                var targetId = r.GuidId;
                var config = new RoleTitleDefine(targetId);
                var level = r.Lv;
                var cur = View.TakeTitles.FirstOrDefault(p => p.ImageIcon.sprite.name == targetId);
                if (cur == null)
                {
                    continue;
                }

                var count = Mathf.Min(config.ActivateCost.Count, cur.IconList.Count);
                for (int i = 0; i < count; i++)
                {
                    var xing = cur.IconList[i];
                    ResMgr.Intance.SetSprite(xing, "xing2");
                    xing.gameObject.SetActiveWhenNeeded(true);
                }

                // This loop is not clamped to IconList.Count, so it relies on Lv never exceeding
                // the slot's icon count.
                for (int i = 0; i < level; i++)
                {
                    ResMgr.Intance.SetSprite(cur.IconList[i], "star");
                }
            }
        }

        /// <summary>
        /// Heroes fill View.Heros in order, so the party must not outnumber the hero slots. A dead
        /// hero is drawn gray, and a count above 1 is shown as a number.
        /// </summary>
        public void UpdateHeroInfo(bool clearItem =true)
        {
            if (clearItem)
            {
                foreach (UiSlot slot in View.Heros)
                {
                    slot.Clear();
                }
            }

            var data = AdventureViewMgr.Instance.CurAdRole;
            var index = -1;
            foreach (var hero in data.AdventureHeros)
            {
                index++;
                var slot = View.Heros[index];
                ResMgr.Intance.SetSprite(slot.ImageIcon, hero.Config.ImageId);
                if (hero.IsDead)
                {
                    slot.ImageIcon.color = Color.gray;
                }
                else
                {
                    slot.ImageIcon.color = Color.white;
                }
                if (hero.Count > 1)
                {
                    slot.DesCountTextPro.text = "" + hero.Count;
                }
                else
                {
                    slot.DesCountTextPro.text = "";
                }
                slot.DesName.text = string.Format("{0}", hero.Config.Name);
                ResMgr.Intance.SetSprite(slot.ImageIcon, hero.Config.ImageId);

                // Full health is the unit count times the per-unit HP. For example, 3 units at 200
                // HP give a maximum of 600.
                slot.Slider.maxValue = hero.Data.Count* hero.Config.Hp;
                slot.Slider.value = hero.Hp;
                slot.Slider.gameObject.SetActiveWhenNeeded(true);
            }

           
        }

        /// <summary>
        /// Refreshes the adventure view's role and hero info so the soul spent here shows there,
        /// then reopens that view.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            AdventureViewMgr.Instance.RefreshRoleInfo();
            AdventureViewMgr.Instance.RefreshHeroInfo();
            AdventureViewMgr.Instance.Open();
        }

        #endregion
    }
}
