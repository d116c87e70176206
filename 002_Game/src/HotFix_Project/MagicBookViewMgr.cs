/*
 * Drives the magic book panel for the current adventure role. Refresh lists the role's top spells
 * in the item slots, and the tabs filter them by MagicType. Hovering an item shows its formatted
 * description. Clicking an item checks the UsedMagic flag and the MP cost, then hands the spell to
 * FightMainMgr for target selection and casting. UsedMagic limits a role to one cast until it is
 * cleared, which happens at the player's round start in adventure mode, on Refresh while
 * IsInAdventure is true, and through InitFightData. Init must run before Instance is used, and the
 * constructor wires all the button handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project
{
    public class MagicBookViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Assigned only by Init. Each call replaces the previous instance and registers a new
        /// round-start observer.
        /// </summary>
        public static MagicBookViewMgr Instance;
        public MagicBookView View;


        #region Mv属性绑定

        public RoleMagicDefine CurSelectMagic { get; set; }

        #endregion

        #region Mv属性绑定

        public MagicType MagicType;

        private bool _usedMagic;


        /// <summary>
        /// Re-read on every access from AdventureViewMgr's current role, so CurAdRole must be set
        /// before any tab click or Refresh.
        /// </summary>
        public List<RoleMagicDefine> CuRoleMagics => AdventureViewMgr.Instance.CurAdRole.AdRoleData.GetAllMagic();

        /// <summary>
        /// The setter keeps the ObjUsedMagic indicator's visibility in step with the flag.
        /// </summary>
        public bool UsedMagic
        {
            get => _usedMagic;
            set
            {
                _usedMagic = value;
                View.ObjUsedMagic.SetActiveWhenNeeded(value);
            }
        }
        #endregion


        public static void Init(MagicBookView view)
        {
            Instance = new MagicBookViewMgr(view);
        }

        public MagicBookViewMgr(MagicBookView view)
        {
            View = view;
            BaseView = view;

            // This observer is registered against FightViewMgr.Instance.View, so FightViewMgr must
            // be initialized before this constructor runs.
            GameMgr.NotificationCentre.AddObserver(FightViewMgr.Instance.View, "FightOnPlayerRoundStart", OnPlayerRoundStart);

            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            foreach (var tab in View.TabType)
            {
                EventTriggerListener.Get(tab).onClick = go =>
                {
                    // The index is looked up at click time, and OnClickMagicType casts it to
                    // MagicType, so the order of TabType must match the enum order.
                    var index = view.TabType.IndexOf(tab);
                    OnClickMagicType(index);
                };
            }
            foreach (var item in View.Items)
            {
                // Each lambda captures its own foreach variable, so every slot reports itself.
                EventTriggerListener.Get(item.gameObject).onEnter = go => { OnEnterItem(item); };
                EventTriggerListener.Get(item.gameObject).onExit = go => { OnExitItem(item); };
                EventTriggerListener.Get(item.gameObject).onClick = go => { OnClickItem(item); };
            }
        }

        private void OnPlayerRoundStart()
        {
            if (GameGloble.CurGameMode != GameMode.Adventrue) return;

            UsedMagic = false;
        }

        private void OnClickItem(UiSlot item)
        {
            AudioController.Play("tap_button");
            // Clicks do nothing while IsInAdventure is true, the same state in which Refresh shows
            // ObjTip's hint that magic is usable only in battle.
            if (AdventureViewMgr.Instance.IsInAdventure)
                return;
            if (UsedMagic)
            {
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(View.ObjUsedMagic);
                return;
            }

            // The spell id is the sprite name, which UpdateItem loaded from config.GuidId.
            var id = item.ImageIcon.sprite.name;
            var config = GameGloble.RoleMagicConfigs.FirstOrDefault(p => p.GuidId == id);
            // Example: with CostMp 5 and Mp 3, the check plays the shortage sound, shakes the MP
            // label and returns. With equal values the cast goes ahead.
            var curRole = AdventureViewMgr.Instance.CurAdRole;

            //消耗魔法力
            if (config.CostMp > curRole.AdRoleData.Mp)
            {
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(View.DesMp.gameObject);
                return;
            }

            // CurSelectMagic is set before targeting, but UsedMagic becomes true only inside the
            // callback, once targets are delivered.
            CurSelectMagic = config;
            //C3 开始选择目标
            FightMainMgr.Instance.SelectMagicTargets(config, targets =>
            {
                UsedMagic = true;
                foreach (var heroMgr in targets)
                {
                    // The player's side gets tip index 0 and the other side gets 1. Index 3 is
                    // used below for the caster and for clearing.
                    heroMgr.ShowMagicTip(true, heroMgr.FightHeroData.IsPlayer ? 0 : 1);
                }

                // The first callback locks control, shows the caster tip and applies the spell to
                // the adventure role. The second releases control and clears the caster and target
                // tips.
                FightMainMgr.Instance.CurFightRoleMgr.UseMagic(config,
                    //Hide Cast
                    () =>
                    {
                        FightMainMgr.Instance.LimitControl = true;
                        FightMainMgr.Instance.CurFightRoleMgr.ShowMagicTip(true, 3);
                        curRole.UseMagic(config, targets);
                    },
                    //Hide portrait
                    () =>
                    {
                        FightMainMgr.Instance.LimitControl = false;
                        FightMainMgr.Instance.CurFightRoleMgr.ShowMagicTip(false, 3);
                        foreach (var target in targets)
                        {
                            target.ShowMagicTip(false, 3);
                        }
                    });
            });
            // The panel hides right after targeting starts and does not wait for the target
            // callback.
            View.gameObject.SetActiveWhenNeeded(false);
        }

        private void OnExitItem(UiSlot item)
        {
            View.Des.text = "";
        }

        private void OnEnterItem(UiSlot item)
        {
            AudioController.Play("select_fighthero", 0.3f, 0, 0);
            // The definition is built fresh from the sprite name rather than taken from
            // RoleMagicConfigs. Its values fill a four-slot argument array. Example: Valuse [10,
            // 3] formats Des with 10, 3, 0, 0. Valuse must have at most four entries.
            var config = new RoleMagicDefine(item.ImageIcon.sprite.name);
            var arr = new List<int> {0, 0, 0, 0};
            if (config.Valuse != null && config.Valuse.Count > 0)
            {
                for (var i = 0; i < config.Valuse.Count; i++)
                {
                    arr[i] = config.Valuse[i];
                }
            }

            var title = config.Name;
            var des = string.Format(config.Des, arr[0], arr[1], arr[2], arr[3]);

            View.Des.text = $"{des}";
        }

        private void OnClickMagicType(int index)
        {
            AudioController.Play("tap_tab");
            // Example: a click on the second tab (index 1) shows only the spells whose Type is
            // (MagicType)1.
            MagicType = (MagicType) index;
            var magicsFilterType = CuRoleMagics.Where(p => p.Type == MagicType).ToList();
            var curConfig = magicsFilterType;
            UpdateItem(curConfig);
        }

        public void UpdateItem(List<RoleMagicDefine> configs)
        {
            foreach (var item in View.Items)
            {
                item.gameObject.SetActiveWhenNeeded(false);
                item.Clear();
            }

            // Only as many entries as there are slots get filled. Example: 8 configs and 6 slots
            // show the first 6. With 2 configs, the slots after index 1 stay hidden from the reset
            // loop above.
            var curMin = Mathf.Min(configs.Count, View.Items.Count);
            for (var i = 0; i < curMin; i++)
            {
                var item = View.Items[i];
                var config = configs[i];
                ResMgr.Intance.SetSprite(item.ImageIcon, config.GuidId);

                item.DesName.text = config.Name;
                item.DesCountTextPro.text = "";
                item.DesCount.text = "" + config.CostMp;
                item.gameObject.SetActiveWhenNeeded(true);
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            Clear();
            // Clear runs first, so tabs, texts and slots are reset before any data is written.
            View.ObjTip.SetActiveWhenNeeded(AdventureViewMgr.Instance.IsInAdventure);
            if (AdventureViewMgr.Instance.IsInAdventure)
            {
                UsedMagic = false;
            }

            var data = AdventureViewMgr.Instance.CurAdRole.AdRoleData;
            View.DesMp.text = "" + data.Mp;
            var allMagic = CuRoleMagics;
            // With no spells, the slots remain cleared and the power tip text is not updated.
            if (allMagic.Count == 0)
                return;
            var configs = new List<RoleMagicDefine>();
            foreach (var magic in allMagic)
            {
                // A spell is dropped when it names, as LvupSkill, another spell the role also
                // owns. Only the end of each upgrade chain is kept. Example: A has LvupSkill "B"
                // and the role owns B, so A is dropped. B, whose LvupSkill is empty, is kept.
                var hasLv = !string.IsNullOrEmpty(magic.LvupSkill) &&
                            allMagic.Exists(p => p.Name == magic.LvupSkill);
                if (!hasLv)
                {
                    configs.Add(magic);
                }
            }

            // The highest Lv comes first, capped at six entries.
            configs = configs.OrderByDescending(p => p.Lv).Take(6).ToList();
            UpdateItem(configs);

            //底部数值
            var sumPower = 0;
            // The bottom tip shows the sum of Power over the current adventure heroes.
            var curHeros = AdventureViewMgr.Instance.CurAdRole.AdventureHeros;
            foreach (AdventureHeroMgr hero in curHeros)
            {
                sumPower += hero.Power;
            }

            View.ObjTip.GetComponent<Text>().text =
                $"小提示:魔法只能在战斗中使用.\n力量=所有队员力量总和.\n当前力量:{sumPower}";
        }

        public override void Open()
        {
            base.Open();
            Refresh();
        }

        public void InitFightData()
        {
            UsedMagic = false;
        }

        public void Clear()
        {
            foreach (var magicType in View.TabType)
            {
                magicType.GetComponent<Toggle>().isOn = false;
            }

            // All toggles are switched off before the first one is switched on, so exactly the
            // first tab ends up on. TabType must not be empty.
            View.TabType[0].GetComponent<Toggle>().isOn = true;

            View.Des.text = "";
            View.DesTitle.text = "";
            View.DesMp.text ="";
            foreach (var tms in View.DesTabType)
            {
                tms.text = "";
            }

            foreach (var item in View.Items)
            {
                item.gameObject.SetActiveWhenNeeded(false);
                item.Clear();
            }
        }

        /// <summary>
        /// When IsInAdventure is true, closing the book reopens the adventure view.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            if (AdventureViewMgr.Instance.IsInAdventure)
            {
                AdventureViewMgr.Instance.Open();
            }
        }
    }
}
