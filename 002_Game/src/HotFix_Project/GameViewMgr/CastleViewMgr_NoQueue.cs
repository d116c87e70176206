/*
 * Drives the castle screen: race tabs, the grid of hero recruit slots, castle upgrades and the
 * periodic castle income. `Init` builds the single `Instance`, and the constructor wires every
 * button and notification once. `Refresh` picks a race and rebuilds the tabs. Selecting a tab
 * assigns `CurrentRace`, whose setter reloads `CurCastleData`, `CurConfig` and `CurHeroConfigs`;
 * every slot, label and recruit check then reads these cached values. The neutral race takes a
 * separate path: slots are cleared, filled first with heroes the role holds, then with daily
 * visiting heroes. Each server request (upgrade, gain, training) redraws resources and tabs only
 * in its success callback; failures mostly do nothing.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using HotFix_Project.Fight;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;

#endregion

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// Screen manager for one `CastleView`; it keeps no queue of pending recruits, and each recruit
    /// is sent to the server as its own request.
    /// </summary>
    public class CastleViewMgr_NoQueue : ViewMgrBase
    {
        /// <summary>
        /// Set only by `Init`; `CheckResources` and the static `Add` reach the view labels through
        /// this field rather than through `this`.
        /// </summary>
        public static CastleViewMgr_NoQueue Instance;

        /// <summary>
        /// Replaces any earlier instance without unhooking it, so it should run once per view
        /// before anything reads `Instance`.
        /// </summary>
        public static void Init(CastleView view)
        {
            Instance = new CastleViewMgr_NoQueue(view);
        }

        public CastleView View;

        /// <summary>
        /// One manager per `CastleItem` in `View.Items`, kept in the same order; in normal races
        /// slot i shows `CurHeroConfigs[i]`.
        /// </summary>
        public List<CastleItemMgr> Items = new List<CastleItemMgr>();

        /// <summary>
        /// Races the role owns a castle for, rebuilt from `GameGloble.Role.Castle` on every
        /// `RefreshBtnRace`; it decides which tabs are visible.
        /// </summary>
        public List<Race> OpenRace;

        public CastleData CurCastleData;

        public CastleDefine CurConfig;
        public List<HeroDefine> CurHeroConfigs;

        private bool _isSendingCheckingRequest;

        public float CheckTime = 0.5f;

        private Race _currentRace;

        /// <summary>
        /// Assigning this, even to the value it already holds, re-reads the three cached fields, so
        /// callers use `CurrentRace = _currentRace` to pick up a new castle level.
        /// </summary>
        public Race CurrentRace
        {
            get => _currentRace;
            set
            {
                _currentRace = value;
                if (_currentRace != Race.Neutral)
                {
                    // The role must own a castle of this race, because the next line reads
                    // `CurCastleData.Lv` without a null check.
                    CurCastleData = Game.GameGloble.Role.Castle.FirstOrDefault(p => p.Race == value);
                    // The config must match both race and current level; for example, a level 2
                    // human castle selects the human row with `Lv == 2`, and it is null when no
                    // such row exists.
                    CurConfig = Game.GameGloble.CastleConfigs.FirstOrDefault(p => p.Race == value && p.Lv == CurCastleData.Lv);
                    CurHeroConfigs = Game.GameGloble.HeroConfigs.Where(p => p.Country == value).ToList();
                }
                else
                {
                    // The neutral race has no castle entry on the role, so a fresh `CastleData` is
                    // built here and is never stored on the role.
                    CurCastleData = new CastleData(_currentRace);
                    // Only race is matched for neutral, so the first neutral config row is used
                    // whatever its level.
                    CurConfig = Game.GameGloble.CastleConfigs.FirstOrDefault(p => p.Race == value);
                    var shopHero = Game.GameGloble.Role.NeutralHeroInShop;
                    // Neutral heroes are the configs whose `GuidId` is in the role's shop list,
                    // not those filtered by `Country`.
                    CurHeroConfigs = Game.GameGloble.HeroConfigs.Where(r => shopHero.Contains(r.GuidId)).ToList();
                }
            }
        }

        #region 初始化函数
        /// <summary>
        /// Wires every handler once; nothing here loads data, so `Refresh` must run before the
        /// slots and labels show anything.
        /// </summary>
        public CastleViewMgr_NoQueue(CastleView view)
        {
            View = view;
            BaseView = view;

            OpenRace = new List<Race>();

            // `Close` below also reopens the main view after the base close.
            EventTriggerListener.Get(View.BtnBack).onClick = Close;

            foreach (CastleItem curItem in View.Items)
            {
                // Each loop pass declares its own `itemMgr`, so every lambda below acts on its own
                // slot and not on the last slot in the list.
                var itemMgr = new CastleItemMgr(curItem);
                Items.Add(itemMgr);

                var item = curItem;
                item.BtnSelf.onClick.AddListener(() => { OnClickHeroItem(itemMgr); });
                // Buy, employ and neutral-recruit use `SetClickWithDrag` while the slot body uses
                // a plain `onClick`.
                EventTriggerListener.Get(item.BtnBuy.gameObject).SetClickWithDrag(() => { OnClickBuyHero(itemMgr); });

                EventTriggerListener.Get(item.BtnEmploy.gameObject).SetClickWithDrag(() =>
                {
                    OpenPanelHeroEmploy(itemMgr);
                });

                // The neutral recruit button and the employ button open the same employ panel for
                // the slot's hero.
                EventTriggerListener.Get(item.BtnNeutralRecruit.gameObject).SetClickWithDrag(() => { OpenPanelHeroEmploy(itemMgr); });
            }

            // Every race tab shares one handler, which works out the race from the tab's position
            // in `BtnRace`.
            View.BtnRace.AddClicks(OnClickTabBtnRace);

            EventTriggerListener.Get(view.BtnCastleUpgrade).onClick = OnClickBtnCastleUpgrade;

            // Registered against `View.gameObject`; `UpdateReward` limits itself to one real pass
            // per second, so this per-tick call stays cheap.
            GameMgr.UpdateMgr.AddUpdate(View.gameObject, 0, () => { Update(); });

            // These observers copy a single role resource into its label whenever another screen
            // posts the matching notification.
            GameMgr.NotificationCentre.AddObserver(View, "CoinUpdate", () => { view.DesShowCoin.text = GameGloble.Role.Coin + ""; });
            GameMgr.NotificationCentre.AddObserver(View, "FoodUpdate", () => { view.DesShowFood.text = GameGloble.Role.Food + ""; });
            GameMgr.NotificationCentre.AddObserver(View, "WoodUpdate", () => { view.DesShowWood.text = GameGloble.Role.Wood + ""; });
            GameMgr.NotificationCentre.AddObserver(View, "SoulUpdate", () => { view.DesShowSoul.text = GameGloble.Role.Soul + ""; });
            GameMgr.NotificationCentre.AddObserver(View, "BoneUpdate", () => { view.DesShowBone.text = GameGloble.Role.Bone + ""; });
            // A new neutral shop list only redraws while the neutral tab is shown; other tabs pick
            // it up the next time neutral is selected.
            GameMgr.NotificationCentre.AddObserver(View,"NeutralHeroListUpdate",()=>
            {
                if (CurrentRace == Race.Neutral)
                    RefreshItems();
            });
        }

        /// <summary>
        /// Checks config, level cap and honor in that order, then sends the upgrade. On success it
        /// reloads the cached race data, announces any newly unlocked equipment rarity, and
        /// immediately requests castle income.
        /// </summary>
        private void OnClickBtnCastleUpgrade(GameObject obj)
        {
            // `CurConfig` is null when no config row matches the selected race and level.
            if (CurConfig == null)
            {
                AudioController.Play("提示不足");
                return;
            }

            // The level is read from the role's castle with `CurConfig.CastleId`, so it reflects
            // server state rather than `CurCastleData`.
            if (Game.GameGloble.Role.Castle.FirstOrDefault(p => p.Id == CurConfig.CastleId).Lv >= GameGloble.Data.GetGame().MaxCastleLv)
            {
                TipsViewMgr.Instance.ShowFloatTips("已经到达最高等级", 2.4f);
                return;
            }

            // Honor is only checked on the client; the upgrade request sends the castle id alone.
            if (Game.GameGloble.Role.Honor < CurConfig.HonorNeed)
            {
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(View.DesLvup.gameObject);

                TipsViewMgr.Instance.ShowFloatTips("没有足够的荣誉点", 2.4f);
                return;
            }

            AudioController.Play("tap_button");

            var request = new CastleUpgradeRequest
            {
                CastleId = CurConfig.CastleId
            };

            NetMgr.CastleUpgradeCmd.Send(request, (respone) =>
            {
                // Self-assignment reruns the setter so `CurCastleData` and `CurConfig` move to the
                // new level before the labels redraw.
                CurrentRace = _currentRace;
                RefreshResource();
                // `false` keeps the current tab instead of jumping to the highest-level race;
                // `RefreshBtnRace` then reselects this tab and redraws the slots.
                RefreshBtnRace(false);

                AudioController.Play("castleLvup");

                GameMgr.NotificationCentre.PostNotification(View, "CastleLvUp");

                var curCastleLv = Game.GameGloble.Role.Castle.FirstOrDefault(p => p.Id == request.CastleId).Lv;
                // Compares the unlocked-rarity lists of the new and previous level; both config
                // rows must exist. Example: 3 entries at the new level against 2 before reports
                // the third entry.
                var newRares = GameGloble.Data.Castle.FirstOrDefault(p => p.Race == CurrentRace && p.Lv == curCastleLv).LimitOpenEquipMake;
                var oldRares = GameGloble.Data.Castle.FirstOrDefault(p => p.Race == CurrentRace && p.Lv == curCastleLv - 1).LimitOpenEquipMake;
                if (newRares.Count > oldRares.Count)
                {
                    var outmostRare = newRares[newRares.Count - 1];
                    // `RareToWord` is indexed by the rarity's integer value.
                    var word = Const.UIConst.RareToWord[(int) outmostRare];
                    TipsViewMgr.Instance.ShowFloatTips($"解锁新的 <color=yellow>装备</color> 制作:{word}", 3.2f);
                }

                // Only the first castle in the role's list is checked, so the tip shows whenever
                // that castle stands at level 1 after any upgrade.
                if(GameGloble.Role.Castle[0].Lv == 1)
                {
                    TipsViewMgr.Instance.ShowFloatTips($"城堡每隔一段时间可以自动获得收益", 3.2f);
                }

                // Income is collected right after the upgrade, and both outcomes redraw, so the
                // labels update even if the gain request fails.
                var gainRequest = new CastleGainRequest();
                NetMgr.CastleGainCmd.Send(gainRequest, (res) =>
                {
                    RefreshResource();
                    RefreshBtnRace(false);
                }, (error) =>
                {
                    RefreshResource();
                    RefreshBtnRace(false);
                });
            }, (respone) =>
            {
            });
        }

        /// <summary>
        /// Looks up the full config by the slot's `GuidId` and hands it to the employ panel before
        /// opening it.
        /// </summary>
        private void OpenPanelHeroEmploy(CastleItemMgr item)
        {
            var heroid = item.Config.GuidId;
            var config = GameGloble.HeroConfigs.Find(r => r.GuidId == heroid);
            EmployHeroViewMgr.Instance.UpdateInfo(config);
            EmployHeroViewMgr.Instance.Open();
        }

        private void OnClickBuyHero(CastleItemMgr item)
        {
            AudioController.Play("tap_button");
            var heroid = item.Config.GuidId;
            RecruitHero(heroid);
        }

        /// <summary>
        /// Rejects in this order: level 0 castle (non-neutral only), unknown hero, absolute cap,
        /// per-level cap (non-neutral only), then resources. Only then is a one-unit training
        /// request sent. Example: with 3 held, `MaxRecruitCount` 5 and `GetCurRecruitCount(2)`
        /// returning 3, a level 2 castle is refused with the upgrade hint.
        /// </summary>
        public void RecruitHero(string heroid)
        {
           var curCastleLv = CurCastleData.Lv;
            // The race test uses `CurConfig.Race`, which belongs to the selected tab, not to the
            // hero being recruited.
            if (curCastleLv == 0 && CurConfig.Race != Race.Neutral)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips($"城堡至少升至1级才能招募", 2.4f);
                return;
            }

            var config = GameGloble.HeroConfigs.Find(r => r.GuidId == heroid);
            if (config == null)
            {
                Debug.LogError("没有英雄配置 : " + heroid);
                return;
            }

            // A hero the role does not hold counts as 0, so the first recruit only has to pass the
            // caps and costs.
            var curCount = 0;
            var heroData = GameGloble.Role.Hero.Find(p => p.GuidId == config.GuidId);
            if (heroData != null)
                curCount = heroData.Count;

            if (curCount >= config.MaxRecruitCount)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips($"这个生物的数量已经到达最大值", 2.4f);
                return;
            }

            // Neutral heroes skip the per-level cap and are limited only by `MaxRecruitCount`.
            if (CurConfig.Race != Race.Neutral && curCount >= config.GetCurRecruitCount(curCastleLv))
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips($"升级城堡可以提高招募上限", 2.4f);
                return;
            }

            // `CheckResources` shows its own shortage tip, so only the sound is added here.
            if (!CheckResources(config))
            {
                AudioController.Play("提示不足");
                return;
            }


            var request = new HeroTrainingRequest
            {
                HeroGuid = heroid,
                Count = 1
            };
            // Resources are not deducted locally; the labels are redrawn from role values after
            // the server answers, and errors are ignored.
            NetMgr.HeroTrainingCmd.Send(request, respone =>
            {
                AudioController.Play("buy_goods");
                TipsViewMgr.Instance.ShowFloatTips($"成功招募单位:<color=yellow>{config.Name}</color>", 2.4f);
                RefreshResource();
                RefreshBtnRace(false);
            }, (error) =>
            {
            });
        }

        /// <summary>
        /// Checks coin first, then the single secondary good named by `GoodsType`, and stops at the
        /// first shortage with a matching tip. Every good except diamonds passes its label object
        /// to `FightHelp.CheckResources`.
        /// </summary>
        public bool CheckResources(HeroDefine config)
        {
            var goodsCost = config.GoodsCost;
            if (!FightHelp.CheckResources(config.RecruitCoin, GameGloble.Role.Coin, Instance.View.DesShowCoin.gameObject))
            {
                TipsViewMgr.Instance.ShowFloatTips($"没有足够的金币", 2.4f);
                return false;
            }

            switch (config.GoodsType)
            {
                case GoodsType.Diamond:
                    if (!FightHelp.CheckResources(goodsCost, GameGloble.Role.Diamond))
                    {
                        TipsViewMgr.Instance.ShowFloatTips($"没有足够的钻石", 2.4f);
                        return false;
                    }
                    break;
                case GoodsType.Food:
                    if (!FightHelp.CheckResources(goodsCost, GameGloble.Role.Food, Instance.View.DesShowFood.gameObject))
                    {
                        TipsViewMgr.Instance.ShowFloatTips($"没有足够的食物", 2.4f);
                        return false;
                    }
                    break;
                case GoodsType.Bone:
                    if (!FightHelp.CheckResources(goodsCost, GameGloble.Role.Bone, Instance.View.DesShowBone.gameObject))
                    {
                        TipsViewMgr.Instance.ShowFloatTips($"没有足够的骨头", 2.4f);
                        return false;
                    }
                    break;
                case GoodsType.Wood:
                    if (!FightHelp.CheckResources(goodsCost, GameGloble.Role.Wood, Instance.View.DesShowWood.gameObject))
                    {
                        TipsViewMgr.Instance.ShowFloatTips($"没有足够的灵木", 2.4f);
                        return false;
                    }
                    break;
                case GoodsType.Soul:
                    if (!FightHelp.CheckResources(goodsCost, GameGloble.Role.Soul, Instance.View.DesShowSoul.gameObject))
                    {
                        TipsViewMgr.Instance.ShowFloatTips($"没有足够的灵魂", 2.4f);
                        return false;
                    }
                    break;
                default:
                    // A `GoodsType` that is not listed here throws instead of returning false.
                    throw new ArgumentOutOfRangeException();
            }
            return true;
        }
        #endregion

        #region 刷新函数

        /// <summary>
        /// Called through `UpdateMgr` for as long as the view's game object is registered.
        /// </summary>
        private void Update()
        {
            UpdateReward();
        }

        #region 更新收益相关
        /// <summary>
        /// `Time.time` value before which a non-forced `UpdateReward` returns at once.
        /// </summary>
        private float _nextRewardUdpateTime;
        /// <summary>
        /// Throttled to once per second unless `force` is set. It redraws the countdown and, when
        /// the countdown is at or below zero, asks the server for castle income.
        /// </summary>
        void UpdateReward(bool force = false)
        {
            if (!force && _nextRewardUdpateTime > Time.time)
                return;

            _nextRewardUdpateTime = Time.time + 1;

            double seconds = GameGloble.Role.CastleRewardRemaindTimeInSecond();

            var displayTime = GameHelper.SecondsToText(seconds);
            // Keeps the last five characters of the formatted time; for an 8-character text,
            // `startIndex` is 3 and characters 3 to 7 are shown. The text must be at least five
            // characters long for `Substring` to succeed.
            var startIndex = displayTime.Length - 5;
            var lastDisplayTime = displayTime.Substring(startIndex);
            // A level 0 castle shows no countdown.
            View.DesTime.text = CurCastleData.Lv == 0 ? "" : lastDisplayTime;
            // Because of the one-second throttle, a new gain request can go out on each later pass
            // while the remaining time stays at or below zero.
            if (seconds <= 0)
            {
                var castleHasLevel = false;
                foreach (var x in GameGloble.Role.Castle)
                {
                    if (x.Lv > 0)
                        castleHasLevel = true;
                }
                // No request is sent until at least one castle is above level 0.
                if (!castleHasLevel) return;

                var request = new CastleGainRequest();
                NetMgr.CastleGainCmd.Send(request, respone =>
                {
                    RefreshResource();
                }, respone =>
                {

                });
            }

        }
        #endregion

        /// <summary>
        /// An active `ObjLimitP` marks a locked slot, so the click is refused and the make panel
        /// stays closed.
        /// </summary>
        private void OnClickHeroItem(CastleItemMgr item)
        {
            if (item.Item.ObjLimitP.activeInHierarchy)
            {
                AudioController.Play("提示不足");
                return;
            }

            HeroMakeViewMgr.Instance.Refresh(item);
            HeroMakeViewMgr.Instance.Open();
        }

        /// <summary>
        /// The tab's index in `BtnRace` is cast straight to `Race`, so tab order must follow the
        /// enum values. The tap sound plays even when the toggle is not interactable and the
        /// handler returns.
        /// </summary>
        private void OnClickTabBtnRace(GameObject obj)
        {
            AudioController.Play("tap_tab");

            if (!obj.GetComponent<Toggle>().interactable)
                return;

            var selected = (Race) View.BtnRace.IndexOf(obj);
            CurrentRace = selected;

            // Dims every tab to 0.6 and then raises the chosen one to full opacity.
            foreach (var go in View.BtnRace)
            {
                go.GetComponent<CanvasGroup>().alpha = 0.6f;
            }
            obj.GetComponent<CanvasGroup>().alpha = 1;

            // All four castle clips are stopped with a 0.6 fade before one is started, so
            // switching tabs never layers two of them.
            AudioController.Stop("人族城堡", 0.6f);
            AudioController.Stop("不死城堡", 0.6f);
            AudioController.Stop("精灵城堡", 0.6f);
            AudioController.Stop("恶魔城堡", 0.6f);

            switch (CurrentRace)
            {
                case Race.Hum:
                    AudioController.Play("人族城堡",0.8f, 0.0f, 0.0f);
                    break;
                case Race.UnDead:
                    AudioController.Play("不死城堡", 0.8f, 0.0f, 0.0f);
                    break;
                case Race.Night:
                    AudioController.Play("精灵城堡", 0.8f, 0.0f, 0.0f);
                    break;
                case Race.Demon:
                    AudioController.Play("恶魔城堡",0.8f, 0.0f, 0.0f);
                    break;
                case Race.Neutral:
                    // The neutral tab plays the same clip as the demon tab.
                    AudioController.Play("恶魔城堡", 0.8f, 0.0f, 0.0f);
                    break;
            }

            RefreshItems();
        }

        /// <summary>
        /// Order matters. On the normal path, `RefreshItem` resets names, costs and stars before
        /// the held-hero and lock passes write over them. On the neutral path, every slot's
        /// `Config` is cleared first, held heroes take the leading slots, and visiting heroes then
        /// claim the slots whose `Config` is still null.
        /// </summary>
        public void RefreshItems()
        {
            RefreshCastleInfo();
            if (CurrentRace != Race.Neutral)
            {
                RefreshItem();
                UpdateNorHeroInBag();
                UpdateNorItemLimit();
            }
            else
            {
                // Reassigning the neutral race rebuilds `CurHeroConfigs` from the current shop
                // list, so a `NeutralHeroListUpdate` redraw sees the new visitors.
                CurrentRace = Race.Neutral;
                RefreshNeutralItem();
                UpdateNeuHeroInBag();
                UpdateNeuHeroDayRefresh();
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            RefreshResource();
            RefreshBtnRace();
        }

        /// <summary>
        /// With `defaultRace` set, it selects the race of the first castle at the highest level;
        /// for example, levels [2, 4, 4] give the race of the first level 4 castle. It then
        /// rebuilds visible tabs and redraws through `OnClickTabBtnRace`.
        /// </summary>
        private void RefreshBtnRace(bool defaultRace = true)
        {
            if (defaultRace)
            {
                List<CastleData> castles = GameGloble.Role.Castle;
                // `Max` throws on an empty castle list, so the role needs at least one castle
                // here.
                var maxLvRace = castles.Max(p => p.Lv);
                var data = castles.FirstOrDefault(p => p.Lv == maxLvRace);
                CurrentRace = data.Race;
            }
         
            OpenRace.Clear();
            foreach (var data in GameGloble.Role.Castle)
            {
                OpenRace.Add(data.Race);
            }

            // Only the first four tabs are hidden; the tab at index 4 is re-shown in the next loop
            // no matter which castles are owned.
            for (var i = 0; i < 4; ++i)
            {
                View.BtnRace[i].gameObject.SetActiveWhenNeeded(false);
            }

            var index = -1;
            foreach (var go in View.BtnRace)
            {
                index++;
                var btn = go.GetComponent<Toggle>();
                if (OpenRace.Contains((Race) index) || index == 4)
                {
                    go.gameObject.SetActiveWhenNeeded(true);
                }

                // Every toggle is turned off and dimmed first, so only the toggle for
                // `CurrentRace` ends up on.
                btn.isOn = false;
                go.GetComponent<CanvasGroup>().alpha = 0.6f;
            }

            var forSelect = (int) CurrentRace;
            View.BtnRace[forSelect].GetComponent<Toggle>().isOn = true;
            // Calling the tab handler directly plays the tab's sound and music and redraws the
            // slots, the same as a user click.
            OnClickTabBtnRace(View.BtnRace[forSelect]);
        }
        
        /// <summary>
        /// Fills income amounts, country sprite, name, level and honor labels from the cached
        /// config. Neutral then hides upgrade and timer and shows the visitor tip instead. It ends
        /// with a forced `UpdateReward`, so the countdown matches the new race at once.
        /// </summary>
        private void RefreshCastleInfo()
        {
            var coin = CurConfig.Coin;
            var food = CurConfig.Food;
            var wood = CurConfig.Wood;
            var soul = CurConfig.Soul;
            var bone = CurConfig.Bone;

            View.DesCoin.text = "+" + coin;
            View.DesBone.text = "+" + bone;
            View.DesFood.text = "+" + food;
            View.DesSoul.text = "+" + soul;
            View.DesWood.text = "+" + wood;

            if(CurConfig == null)
            {
                Debug.LogError("当前城堡数据为null");
            }
            // The sprite key is built from the enum name, so each `Race` value needs a sprite
            // named `country` plus that name.
            var imageCountry = $"country{CurrentRace}";
            ResMgr.Intance.SetSprite(View.ImageCountry, imageCountry);
            // At `MaxCastleLv` the label reads "Max" in place of the level number; for example,
            // level 3 shows "lv.3".
            var castleLevel = CurCastleData.Lv == Game.GameGloble.Data.GetGame().MaxCastleLv ? "Max" : $"lv.{CurCastleData.Lv}";
            var missionDes = $"{CurConfig.Name}  {castleLevel}";

            View.DesNameRace.text = missionDes;

            View.DesLvup.text = $"{Game.GameGloble.Role.Honor}/{CurConfig.HonorNeed}";

            View.BtnCastleUpgrade.gameObject.SetActiveWhenNeeded(true);
            View.DesTime.gameObject.SetActiveWhenNeeded(true);
            View.DesHeroTip.gameObject.SetActiveWhenNeeded(false);

            if (CurrentRace == Race.Neutral)
            {
                View.DesHeroTip.gameObject.SetActiveWhenNeeded(true);
                View.BtnCastleUpgrade.gameObject.SetActiveWhenNeeded(false);
                View.DesTime.gameObject.SetActiveWhenNeeded(false);
                View.DesNameRace.text = CurConfig.Name;
                var maxLv = Game.GameGloble.Role.Castle.Max(p=>p.Lv);
                // The tip changes once the highest castle on the role reaches level 3, the same
                // level at which `UpdateNeuHeroDayRefresh` starts offering visitors.
                View.DesHeroTip.text = maxLv < 3 ? $"城堡达到<color=lime>3</color>级时,会有英雄来访" : $"每天会有不同的英雄来访您的城堡";
            }

            UpdateReward(true);
        }

        /// <summary>
        /// Copies the five role resources into their labels; diamonds and honor are not shown here.
        /// </summary>
        public void RefreshResource()
        {
            int coin = Game.GameGloble.Role.Coin;
            int food = Game.GameGloble.Role.Food;
            int wood = Game.GameGloble.Role.Wood;
            int soul = Game.GameGloble.Role.Soul;
            int bone = Game.GameGloble.Role.Bone;


            View.DesShowCoin.text = coin + "";
            View.DesShowFood.text = food + "";
            View.DesShowWood.text = wood + "";
            View.DesShowSoul.text = soul + "";
            View.DesShowBone.text = bone + "";
        }

        /// <summary>
        /// Finds the slot whose config has this id and skips silently if none does. The role must
        /// hold the hero, since `data.Count` is read without a check. The clip played is the hero
        /// id followed by `_select`.
        /// </summary>
        private void RefreshItemCount(string changeTargetId)
        {
            var item = Items.FirstOrDefault(p => p.Config != null && p.Config.GuidId == changeTargetId);
            if (item == null)
            {
                return;
            }
            var data = Game.GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == changeTargetId);
            item.Item.DesCurCount.text = data.Count + "";
            PanelAnimationMgr.DoPuch(item.Item.DesCurCount.gameObject, 1.8f, 0.6f);
            AudioController.Play(changeTargetId + "_select");
        }

        /// <summary>
        /// Resets every slot to an empty neutral placeholder. The nulled `Config` is what marks a
        /// slot as free for `UpdateNeuHeroDayRefresh`.
        /// </summary>
        public void RefreshNeutralItem()
        {
            foreach (var itemMgr in Items)
            {
                itemMgr.Config = null;
                itemMgr.Data = null;
                itemMgr.Item.PanelNeutral.gameObject.SetActiveWhenNeeded(true);
                itemMgr.Item.PanelNormal.gameObject.SetActiveWhenNeeded(false);
                itemMgr.Item.ObjLimitP.gameObject.SetActiveWhenNeeded(true);
                itemMgr.Item.BtnEmploy.gameObject.SetActiveWhenNeeded(true);
                itemMgr.Item.BtnNeutralRecruit.gameObject.SetActiveWhenNeeded(false);

                itemMgr.Item.ImageHero.color = Color.white;
                itemMgr.Item.OutlineDesName.effectColor = new Color(255, 255, 255, 0.4f);

                ResMgr.Intance.SetSprite(itemMgr.Item.ImageHero, "随机英雄");
                ResMgr.Intance.SetEmpty(itemMgr.Item.ImageCharacter);

                string bgSpriteKey = $"bg-{CurrentRace}";
                itemMgr.Item.DesLimit.text = "";
                itemMgr.Item.DesName.text = "<color=#FFFFFF50>未有来访英雄</color>";
                ResMgr.Intance.SetSprite(itemMgr.Item.ImageBg, bgSpriteKey);
            }
        }

        /// <summary>
        /// Puts each held, non-expired hero whose define's `ExName` matches the hero tag into slots
        /// 0, 1, 2 and onward, in role list order. Permanent heroes show their count and a recruit
        /// button; others show the temporary-hire label.
        /// </summary>
        public void UpdateNeuHeroInBag()
        {
            var inBagHeros = GameGloble.Role.Hero.Where(p => p.Define.ExName == "英雄" && p.GetRecruitState() != RecruitType.Expired).ToList();

            var refleshCount = 0;
            foreach (var data in inBagHeros)
            {
                refleshCount++;
                // A fresh `HeroDefine` is built from the id instead of reusing an entry from
                // `GameGloble.HeroConfigs`.
                var config = new HeroDefine(data.GuidId);
                var itemMgr = Items[refleshCount - 1];
                itemMgr.Config = config;
                itemMgr.Data = data;


                itemMgr.Item.ObjLimitP.gameObject.SetActiveWhenNeeded(false);

                itemMgr.Item.DesName.text = $"<color=yellow>{config.Name}</color>";
                itemMgr.Item.OutlineDesName.effectColor = new Color(255, 255, 0, 0.4f);

                itemMgr.Item.DesCostFood.text = "0";
                itemMgr.Item.DesCostCoin.text = "0";
                itemMgr.Item.BtnEmploy.gameObject.SetActiveWhenNeeded(false);
                itemMgr.Item.BtnNeutralRecruit.gameObject.SetActiveWhenNeeded(false);
                if (data.GetRecruitState() == RecruitType.Forever)
                {
                    itemMgr.Item.DesHeroState.text = $"<color=lime>数量:{data.Count}</color>";
                    itemMgr.Item.BtnNeutralRecruit.gameObject.SetActiveWhenNeeded(true);
                }
                else
                {
                    itemMgr.Item.DesHeroState.text = "<color=white>临时雇佣</color>";
                }
                SetItemBaseInfo(itemMgr.Item, config);
            }
        }

        /// <summary>
        /// Offers up to four visiting heroes per day. Their number is the highest castle level
        /// minus 2, clamped to 0–4: level 5 gives 3, level 3 gives 1, and level 2 or below gives
        /// none.
        /// </summary>
        public void UpdateNeuHeroDayRefresh()
        {
            //计算每天可用于英雄站出现的英雄数量
            var maxLv = Game.GameGloble.Role.Castle.Max(p=>p.Lv) - 2;
            maxLv = Mathf.Clamp(maxLv, 0, 4);

            // Skips heroes the role already holds with RecruitType at or below Temporary, then
            // takes the lowest Rare values first.
            var config = CurHeroConfigs.Where(r => Game.GameGloble.Role.Hero.Find(h => h.GuidId == r.GuidId && h.RecruitType <= (int) RecruitType.Temporary) == null)
                .ToList().OrderBy(p => p.Rare).Take(maxLv).ToList();

            // Each visitor takes the first slot whose `Config` is still null. Setting `Config`
            // below moves the next visitor to the following free slot. When none is left, the
            // method logs and stops.
            foreach (var curConfig in config)
            {
                var curItem = Items.FirstOrDefault(p => p.Config == null);
                if (curItem == null)
                {
                    Debug.LogError($"有玩家买满了12个英雄了:{GameGloble.Role.NickName}");
                    return;
                }
                if (curItem.Data == null)
                {
                    var heroConfig = new HeroDefine(curConfig.GuidId);
                    SetItemBaseInfo(curItem.Item, heroConfig);
                    curItem.Item.DesName.text = $"<color=yellow>{heroConfig.Name}</color>";
                    curItem.Item.OutlineDesName.effectColor = new Color(255, 255, 0, 0.4f);
                    curItem.Config = heroConfig;
                    curItem.Item.ObjLimitP.gameObject.SetActiveWhenNeeded(false);
                    curItem.Item.DesHeroState.text = $"<color=orange>可雇佣</color>";
                }
            }
        }

        /// <summary>
        /// Fills the first `min(CurHeroConfigs.Count, View.Items.Count)` slots in config order;
        /// with 10 configs and 12 slots, slots 10 and 11 keep their previous content.
        /// </summary>
        private void RefreshItem()
        {
            var max = Mathf.Min(CurHeroConfigs.Count, View.Items.Count);
            for (int i = 0; i < max; ++i)
            {
                var config = CurHeroConfigs[i];
                var itemMgr = Items[i];
                itemMgr.Item.PanelNeutral.gameObject.SetActiveWhenNeeded(false);
                itemMgr.Item.PanelNormal.gameObject.SetActiveWhenNeeded(true);

                itemMgr.Item.OutlineDesName.effectColor = new Color(255, 255, 255, 0.4f);

                itemMgr.Config = config;

                string bgSpriteKey = $"bg-{CurrentRace}";
                ResMgr.Intance.SetSprite(itemMgr.Item.ImageBg, bgSpriteKey);

                SetItemBaseInfo(itemMgr.Item, config);
            }
        }

        /// <summary>
        /// Held heroes are skipped. For the rest, the signs of `LimitLv` and `LimitChapter` choose
        /// the rule: both negative means the hero is only obtainable from chests; a level limit
        /// alone unlocks at that castle level; a chapter limit alone follows the story progress.
        /// When both limits are set, no branch applies and the slot keeps its earlier state.
        /// </summary>
        private void UpdateNorItemLimit()
        {
            var index = -1;

            foreach (var itemMgr in Items)
            {
                index++;
                // Slot i is paired with `CurHeroConfigs[i]` for every slot, so the race needs at
                // least as many hero configs as there are slots.
                var config = CurHeroConfigs[index];
                var own = Game.GameGloble.Role.Hero.Exists(p => p.GuidId == config.GuidId);
                if (own)
                    continue;

                if (config.LimitLv < 0 && config.LimitChapter < 0)
                {
                    itemMgr.Item.ImageHero.color = Color.black;
                    itemMgr.Item.DesName.text = "未知生物";
                    itemMgr.Item.ObjLimitP.SetActive(true);
                    itemMgr.Item.DesLimit.text = "<color=#FF773AFF>仅能开箱获取</color>";
                }

                if (config.LimitChapter < 0 && config.LimitLv >= 0)
                {
                    if (CurCastleData.Lv >= config.LimitLv || GameGloble.Role.Hero.Exists(p => p.GuidId == config.GuidId))
                    {
                        itemMgr.Item.ObjLimitP.SetActive(false);
                        itemMgr.Item.ImageHero.color = Color.white;
                    }
                    else
                    {
                        itemMgr.Item.ImageHero.color = Color.black;
                        itemMgr.Item.DesName.text = "未知生物";
                        itemMgr.Item.ObjLimitP.SetActive(true);
                        itemMgr.Item.DesLimit.text = "<color=#FFB838FF>城堡" + config.LimitLv + "级解锁</color>";
                    }
                }

                if (config.LimitLv < 0 && config.LimitChapter >= 0)
                {
                    // Progress is read from the leader on the current castle. For a 3-5 limit, 3-4
                    // stays locked while 3-5 and 4-1 unlock.
                    var curChapter = CurCastleData.Leader.Chapter;
                    var curStage = CurCastleData.Leader.Stage;
                    // A later chapter unlocks regardless of stage; in the limit chapter the stage must reach the limit stage.
                    if (curChapter > config.LimitChapter || (curChapter == config.LimitChapter && curStage >= config.LimitStage))
                    {
                        itemMgr.Item.ObjLimitP.SetActive(false);
                        itemMgr.Item.ImageHero.color = Color.white;
                    }
                    else
                    {
                        itemMgr.Item.ImageHero.color = Color.black;
                        itemMgr.Item.DesName.text = "未知生物";
                        itemMgr.Item.ObjLimitP.SetActive(true);
                        itemMgr.Item.DesLimit.text = $"<color=#FFB838FF>剧情{config.LimitChapter}-{config.LimitStage}解锁</color>";
                    }
                }

            }
        }

        /// <summary>
        /// For each slot whose hero the role holds: unlock it, attach the data, show the count and
        /// light the first `Star` star objects. It runs after `RefreshItem`, whose
        /// `SetItemBaseInfo` turned every star off.
        /// </summary>
        private void UpdateNorHeroInBag()
        {

            var index = -1;
            foreach (var itemMgr in Items)
            {
                index++;
                var config = CurHeroConfigs[index];
                var data = Game.GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == config.GuidId);
                if (data == null)
                    continue;

                itemMgr.Item.ObjLimitP.SetActive(false);
                itemMgr.Item.ImageHero.color = Color.white;
                itemMgr.Data = data;
                itemMgr.Item.DesCurCount.text = data.Count + "";
                // `data.Star` must not exceed the number of objects in `Stars`.
                for (int s = 0; s < data.Star; ++s)
                {
                    itemMgr.Item.Stars[s].SetActive(true);
                }
            }
        }
        
        /// <summary>
        /// Resets a slot to its config's base look: name, both costs, a count of 0, portrait and
        /// cost icon, with every star hidden.
        /// </summary>
        private void SetItemBaseInfo(CastleItem item, HeroDefine config)
        {
            item.DesName.text = config.Name;
            item.DesCostFood.text = config.GoodsCost.ToString();
            item.DesCostCoin.text = config.RecruitCoin.ToString();
            item.DesCurCount.text = 0.ToString();

            ResMgr.Intance.SetEmpty(item.ImageCharacter);
            ResMgr.Intance.SetSprite(item.ImageHero, "rawImage_" + config.ImageId);

            //资源类型取图片
            string costSpriteKey = "goods_food";
            switch (config.GoodsType)
            {
                case GoodsType.Food:
                    costSpriteKey = "goods_food";
                    break;
                case GoodsType.Bone:
                    costSpriteKey = "goods_bone";
                    break;
                case GoodsType.Wood:
                    costSpriteKey = "goods_wood";
                    break;
                case GoodsType.Soul:
                    costSpriteKey = "goods_soul";
                    break;
            }

            ResMgr.Intance.SetSprite(item.ImageCostType2, costSpriteKey);
            item.ImageCostType2.SetNativeSize();
            foreach (var oneStar in item.Stars)
            {
                oneStar.SetActive(false);
            }
        }
        #endregion


        /// <summary>
        /// Returning from the castle screen always reopens the main view.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            MainViewMgr.Instance.Open();
        }

        #region 训练英雄逻辑

        /// <summary>
        /// Adds one unit of a hero to a training queue. It validates the hero, then checks the cap
        /// against held plus queued units (max 5, held 3, queued 2 is refused), then coin, then the
        /// secondary good. A hero already queued adds to its existing entry.
        /// </summary>
        private static bool Add(HeroTrainingQueue queue, string heroid)
        {
            var list = queue.Trainings;
            var info = GameGloble.HeroConfigs.Find(r => r.GuidId == heroid);
            if (info == null)
            {
                Debug.LogError("没有这个英雄怎么训练 : " + heroid);
                return false;
            }

            var training = list.Find(r => r.Guid == heroid);

            var config = GameGloble.HeroConfigs.Find(r => r.GuidId == heroid);
            if (config == null)
            {
                Debug.LogError("没有英雄配置 : " + heroid);
                return false;
            }
            // The role must already hold this hero, since `.Count` is read from `FirstOrDefault`
            // without a null check.
            var curCount = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == config.GuidId).Count;

            var curTraining = training?.Count ?? 0;

            if (config.MaxRecruitCount <= curTraining + curCount)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips($"这个生物的数量已经到达最大值", 2.4f);
                return false;
            }

            var curCoin = GameGloble.Role.Coin;
            if (curCoin < config.RecruitCoin)
            {
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(Instance.View.DesShowCoin.gameObject);
                return false;
            }

            var curDiamond = GameGloble.Role.Diamond;
            var diamondNeed = config.GoodsCost;
            switch (config.GoodsType)
            {
                // A diamond shortage only logs an error, without the sound or label pulse used for
                // the other goods.
                case GoodsType.Diamond:
                    if (curDiamond < diamondNeed)
                    {
                        Debug.LogError("钻石不足");
                        return false;
                    }
                    break;
                case GoodsType.Food:
                    if (GameGloble.Role.Food < diamondNeed)
                    {
                        AudioController.Play("提示不足");
                        PanelAnimationMgr.DoPuch(Instance.View.DesShowFood.gameObject);
                        return false;
                    }
                    break;
                case GoodsType.Bone:
                    if (GameGloble.Role.Bone < diamondNeed)
                    {
                        AudioController.Play("提示不足");
                        PanelAnimationMgr.DoPuch(Instance.View.DesShowBone.gameObject);
                        return false;
                    }
                    break;
                case GoodsType.Wood:
                    if (GameGloble.Role.Wood < diamondNeed)
                    {
                        AudioController.Play("提示不足");
                        PanelAnimationMgr.DoPuch(Instance.View.DesShowWood.gameObject);
                        return false;
                    }
                    break;
                case GoodsType.Soul:
                    if (GameGloble.Role.Soul < diamondNeed)
                    {
                        AudioController.Play("提示不足");
                        PanelAnimationMgr.DoPuch(Instance.View.DesShowSoul.gameObject);
                        return false;
                    }
                    break;
            }

            if (training == null)
            {
                // The limit of 5 applies to distinct heroes in the queue; adding to an existing
                // entry does not count against it.
                if (list.Count >= 5)
                {
                    Debug.LogError("队列已满 : " + heroid);
                    return false;
                }

                // The queue clock starts only when the first entry goes into an empty queue, using
                // server time.
                if (list.Count == 0)
                {
                    queue.StartTime = NetMgr.ServerNow;
                }
                training = new HeroTraining
                {
                    Count = 0,
                    Guid = heroid
                };
                list.Add(training);
            }
            training.Count++;

            return true;
        }

        #endregion
    }
}
