/*
 * Drives the screen where the player picks a leader's troop, chooses a blessing and either starts
 * an adventure or sends heroes on a timed expedition. A single instance is built by Init from the
 * view; its constructor wires every button to a handler and registers two one-second updates for
 * the fatigue and expedition countdowns. CurRace picks the castle whose leader CurRole rebuilds on
 * each read. StoreAdventureHeros mirrors the hero slots kept by FightHelp: handlers change the
 * list or slots, write them back through FightHelp, and then call RefreshTeamInfo, which reloads
 * the list from storage. Server calls go through NetMgr commands, and the UI is refreshed inside
 * their success callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using HotFix_Project.Adventure;
using HotFix_Project.Network;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Component = UnityEngine.Component;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// 上阵英雄选择
    /// </summary>
    public class StoryGameViewMgr : ViewMgrBase
    {
        #region 界面组件

        /// <summary>
        /// Set only by Init; other managers reach this screen through it.
        /// </summary>
        public static StoryGameViewMgr Instance;
        public StoryGameView View;

        #endregion

        #region 程序控制

        private bool _hasStart;
        /// <summary>
        /// Race of the castle being shown; CurRole falls back to the first castle when no castle
        /// has this race.
        /// </summary>
        public Race CurRace; //本地当前选择的部队
        /// <summary>
        /// Slot index picked in GoSelectHero and read later by ChangeHeroToTeam, once the hero
        /// selection screen returns an id.
        /// </summary>
        public int CurSelectHeroIndex; //选择的英雄
        /// <summary>
        /// Set by SelectBless after clamping to the config count, and read by BlessCommit to choose
        /// which item sprite to commit.
        /// </summary>
        private int CurBlessIndex; //当前获得的英雄
        /// <summary>
        /// When true, GoFight also clears all local adventure data after sending the start request.
        /// </summary>
        public bool TestGo;

        /// <summary>
        /// Builds a PlayerPrefs key from the user id and the current leader's GuidId, so each
        /// leader keeps its own blessing choice; reading it evaluates CurRole.
        /// </summary>
        public string KeyStoreGod
        {
            get
            {
                var userId = GameGloble.Role.UserID;
                var guid = CurRole.GuidId;
                var key = "god";
                return $"{userId}-{guid}-{key}";
            }
        }

        public string CurSelectGod
        {
            // On first read for a leader, stores and returns the GuidId of the first GodBless
            // entry, so later reads always find a saved value.
            get
            {
                if (PlayerPrefs.HasKey(KeyStoreGod))
                {
                    return PlayerPrefs.GetString(KeyStoreGod);
                }
                else
                {
                    var def = GameGloble.Data.GodBless[0].GuidId;
                    PlayerPrefs.SetString(KeyStoreGod, def);
                    return def;
                }
            }
            // An id not found in GodBless is logged and not saved, but the carry and soul labels
            // below are refreshed in both cases.
            set
            {
                var isCheck = GameGloble.Data.GodBless.Exists(p => p.GuidId == value);
                if (isCheck)
                {
                    PlayerPrefs.SetString(KeyStoreGod, value);
                }
                else
                {
                    Debug.LogError($"设置的祝福不存在:{value}");
                }

                //刷新界面斌关键界面
                var dict = CurRole.GetBasePro();
                // Both extra values come from GodBlessAction and are added to the leader's base
                // stats for display only.
                var addF = HotFix_Project.Adventure.GodBlessAction.Instance
                    .GetFoodAddVal(); //根据祝福获得的食物额外变化值
                var addSoul = HotFix_Project.Adventure.GodBlessAction.Instance
                    .GetSoulAddVal(); //根据祝福获得的灵魂额外变化值
                View.DesTotalTakeCount.text = $": {dict[LeaderPro.FuZhong] + addF}";
                View.DesGetSoul.text = $": {dict[LeaderPro.Soul] + addSoul}";
            }
        }

        public bool HasStart
        {
            get => _hasStart;
            // Also toggles the full-screen mask, so a true value blocks input while the adventure
            // scene is loading.
            set
            {
                _hasStart = value;
                View.ObjMaskAll.SetActiveWhenNeeded(value);
            }
        }

        public RoleJobDefine CurRole
        {
            // Returns a new RoleJobDefine built from the matching castle's leader on every read,
            // so repeated reads in one method each rebuild it.
            get
            {
                var castle = GameGloble.Role.Castle.FirstOrDefault(p => p.Race == CurRace);
                if (castle != null)
                {
                    return new RoleJobDefine(castle.Leader);
                }
                else
                {
                    // Falls back to the first castle and overwrites CurRace, so the next read
                    // finds a match directly.
                    CurRace = GameGloble.Role.Castle[0].Race;
                    var castle1 = GameGloble.Role.Castle.FirstOrDefault(p => p.Race == CurRace);
                    if (castle1 != null)
                    {
                        return new RoleJobDefine(castle1.Leader);
                    }
                    else
                    {
                        Debug.LogError($"切换主角找不到:{CurRace}");
                        return null;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Must run before Instance is used; it replaces any earlier instance.
        /// </summary>
        public static void Init(StoryGameView view)
        {
            Instance = new StoryGameViewMgr(view);
        }

        /// <summary>
        /// 储存的上阵英雄信息
        /// </summary>
        public List<HeroData> StoreAdventureHeros = new List<HeroData>();

        /// <summary>
        /// Binds every button of the screen and its two popup panels, then hides the expedition
        /// reward button and timer until RefreshRoleInfo or the one-second update shows them.
        /// </summary>
        public StoryGameViewMgr(StoryGameView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(View.BtnBack).onClick = Back;
            //切换上阵部队
            EventTriggerListener.Get(View.BtnArrowGo).onClick = HeroChangeGo;
            EventTriggerListener.Get(View.BtnArrowBack).onClick = HeroChangeBack;
            //出征
            EventTriggerListener.Get(View.BtnGoFight).onClick = GoFight;
            EventTriggerListener.Get(View.BtnGoFar).onClick = OpenYuanZheng;
            EventTriggerListener.Get(View.BtnSetTitile.gameObject).onClick = OpenBlessPanel;

            EventTriggerListener.Get(View.BtnGetYuanZhengRewards.gameObject).onClick = OpenYuanZheng;

            EventTriggerListener.Get(View.YuanZhengPanel.BtnStartYuanZheng).onClick = StartYuanZheng;
            EventTriggerListener.Get(View.YuanZhengPanel.BtnGetReward).onClick = GetYuanZhengReward;
            EventTriggerListener.Get(View.YuanZhengPanel.BtnCloseMask).onClick = CloseYuanZhengPanel;
            //选择
            EventTriggerListener.Get(View.BlessingPanel.BtnSelect).onClick = BlessCommit;
            EventTriggerListener.Get(View.BlessingPanel.BtnCloseMask).onClick = CloseBlessPanel;

            // The closure looks up the item's index at click time rather than capturing a loop
            // counter.
            foreach (var item in view.BlessingPanel.Items)
            {
                EventTriggerListener.Get(item.gameObject).onClick = go =>
                {
                    var index = view.BlessingPanel.Items.IndexOf(item);
                    SelectBless(index);
                };
            }

            // Each story slot has an icon that opens hero selection and plus/minus buttons that
            // change that hero's count.
            foreach (var item in View.StoryItem)
            {
                EventTriggerListener.Get(item.ImageIcon.gameObject).onClick = go => { GoSelectHero(item); };

                EventTriggerListener.Get(item.BtnAdd).onClick = go => AddHeroCount(item);
                EventTriggerListener.Get(item.BtnSub).onClick = go => SubHeroCount(item);
            }

            View.BtnGetYuanZhengRewards.SetActiveWhenNeeded(false);
            View.ObjYuanZhengTime.SetActiveWhenNeeded(false);

            // Both callbacks run once per second while tied to the view's game object.
            GameMgr.UpdateMgr.AddUpdate(View.gameObject, 1f, UpdateFatigue);
            GameMgr.UpdateMgr.AddUpdate(View.gameObject, 1f, UpdateExpeditionTime);
        }

        /// <summary>
        /// 限制远征的英雄使用
        /// </summary>
        /// <param name="heroIds"></param>
        private void LimitExpeditionHeroToFight(List<string> heroIds)
        {
            // Reads the stored Hum team for the current game mode and writes it back without the
            // heroes whose ids are in heroIds.
            var datas = HotFix_Project.Fight.FightHelp.GetLocalTeamHeros(GameGloble.CurGameMode, Race.Hum);
            var canExpedits = new List<HeroData>();
            foreach (var h in datas)
            {
                if (!heroIds.Contains(h.GuidId))
                {
                    canExpedits.Add(h);
                }
            }

            // Survivors are packed from slot 0 in their original order, and the remaining slots
            // stay null.
            var element = new HeroData[5];
            var index = -1;
            foreach (var d in canExpedits)
            {
                index++;
                element[index] = d;
            }

            HotFix_Project.Fight.FightHelp.StoreLocalTeamInfo(element, GameGloble.CurGameMode, Race.Hum);
        }

        /// <summary>
        /// 领取远征奖励
        /// </summary>
        /// <param name="obj"></param>
        private void GetYuanZhengReward(GameObject obj)
        {
            // The castle is matched by the current leader's race and its Id is sent to the server.
            var id = Game.GameGloble.Role.Castle.FirstOrDefault(p => p.Race == CurRole.Race).Id;

            var req = new ExpeditionEndRequest()
            {
                CastleId = id
            };
            // On success, gives feedback, refreshes both the team and the leader panels, closes
            // the popup and hides the timer and reward button; on failure it only logs the error
            // and closes the popup.
            NetMgr.ExpeditionEndCmd.Send(req, (respone) =>
            {
                TipsViewMgr.Instance.ShowFloatTips("奖励已领取", 2.4f);
                AudioController.Play("buy_treausure");
                RefreshTeamInfo();
                RefreshRoleInfo();
                CloseYuanZhengPanel(null);
                View.ObjYuanZhengTime.SetActiveWhenNeeded(false);
                View.BtnGetYuanZhengRewards.SetActiveWhenNeeded(false);
            }, respone => { Debug.LogError($"ExpeditionEndCmd接口报错:{respone.Msg}"); CloseYuanZhengPanel(null); });
        }

        /// <summary>
        /// 开始远征
        /// </summary>
        /// <param name="obj"></param>
        private void StartYuanZheng(GameObject obj)
        {
            // Checks run in order: fatigue, at least one hero, a matching expedition config, then
            // enough of the cost resource; the first that fails returns before any request is
            // sent.
            if (GameGloble.Role.Fatigue < GameGloble.Data.GetGame().AdventureFatigueCost)
            {
                TipsViewMgr.Instance.ShowFloatTips("没有足够的精力", 2.4f);
                return;
            }

            // Every hero in the current slot list is sent, whatever its count.
            var heroExpedition = new List<string>();
            foreach (var d in StoreAdventureHeros)
            {
                heroExpedition.Add(d.GuidId);
            }

            if (heroExpedition.Count == 0)
            {
                TipsViewMgr.Instance.ShowFloatTips("至少派遣一名英雄远征", 2.4f);
                return;
            }

            var ChapterNum = CurRole.Data.Chapter;
            var castleId = Game.GameGloble.Role.Castle.Find(p => p.Race == CurRole.Race).Id;
            var race = CurRole.Race;
            // The expedition config is matched on the leader's current chapter and race; with no
            // match the method returns silently.
            var ex = Game.GameGloble.ExpeditionConfigs.Find(p => p.Chapter == ChapterNum && p.Race == race);
            if (ex == null)
            {
                return;
            }

            var exId = ex.GuidId;
            //检查资源
            switch (ex.CostType)
            {
                case GoodsType.Food:
                    if (!HotFix_Project.Fight.FightHelp.CheckResources(ex.CostVal, Game.GameGloble.Role.Food))
                    {
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的食物", 2.4f);
                        return;
                    }

                    break;
                case GoodsType.Bone:
                    if (!HotFix_Project.Fight.FightHelp.CheckResources(ex.CostVal, Game.GameGloble.Role.Bone))
                    {
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的骨头", 2.4f);
                        return;
                    }

                    break;
                case GoodsType.Wood:
                    if (!HotFix_Project.Fight.FightHelp.CheckResources(ex.CostVal, Game.GameGloble.Role.Wood))
                    {
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的灵木", 2.4f);
                        return;
                    }

                    break;
                case GoodsType.Soul:
                    if (!HotFix_Project.Fight.FightHelp.CheckResources(ex.CostVal, Game.GameGloble.Role.Soul))
                    {
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的灵魂", 2.4f);
                        return;
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var req = new ExpeditionStartRequest()
            {
                CastleId = castleId,
                ExpeditionId = exId,
                ExpeditionHeros = heroExpedition
            };
            // On success the expedition heroes are removed from the stored Hum fight team, so they
            // cannot also be used in battle, and the countdown is shown.
            NetMgr.ExpeditionStartCmd.Send(req, (respone) =>
            {
                AudioController.Play("开始远征");
                RefreshTeamInfo();
                RefreshRoleInfo();
                LimitExpeditionHeroToFight(heroExpedition);
                CloseYuanZhengPanel(null);
                View.ObjYuanZhengTime.SetActiveWhenNeeded(true);
            }, respone =>
            {
                Debug.LogError($"远征ExpeditionStartCmd接口报错:{respone.Msg}");
                CloseYuanZhengPanel(null);
            });
        }

        /// <summary>
        /// 关闭远征面板
        /// </summary>
        /// <param name="obj"></param>
        private void CloseYuanZhengPanel(GameObject obj)
        {
            // Mirrors OpenYuanZheng: restores the chapter effect and hides the panel by zeroing
            // its alpha and deactivating it.
            AudioController.Play("close_panel");
            View.ObjChapterFx.SetActiveWhenNeeded(true);
            View.YuanZhengPanel.CanvasGroup.alpha = 0;
            View.YuanZhengPanel.gameObject.SetActiveWhenNeeded(false);
        }

        /// <summary>
        /// 打开远征
        /// </summary>
        /// <param name="obj"></param>
        private void OpenYuanZheng(GameObject obj)
        {
            // Clears the reward items left from the last opening before the panel is shown.
            foreach (var item in View.YuanZhengPanel.YuanZhenRewards)
            {
                item.Clear();
            }

            AudioController.Play("open_window");
            View.ObjChapterFx.SetActiveWhenNeeded(false);
            View.YuanZhengPanel.CanvasGroup.alpha = 1;
            View.YuanZhengPanel.gameObject.SetActiveWhenNeeded(true);

            //匹配配置信息
            var race = CurRole.Race;
            var ChapterNum = CurRole.Data.Chapter;
            var expeditionDefine =
                GameGloble.ExpeditionConfigs.FirstOrDefault(p => p.Race == race && p.Chapter == ChapterNum);
            if (expeditionDefine == null)
            {
                return;
            }

            // Only the Hours component of the TimeSpan is shown, so a Duration of 5400 seconds
            // displays as 1.
            var ts = TimeSpan.FromSeconds(expeditionDefine.Duration);

            var time = $"{ts.Hours}";
            var info = $"部队可以进行{time}小时的远征,结束后可以获得奖励↓";
            var info1 = $"<size=20><color=orange>远征的英雄不能参与其他战斗.</color></size>";
            var info2 = $"<size=20><color=yellow>远征获得的经验会平分到所有远征的英雄.</color></size>";
            var info3 = $"<size=20><color=yellow>仅派遣一名英雄远征可独享经验,快速提升等级.</color></size>";
            View.DesYuanZhengInfo.text = $"{info}\n{info1}\n{info2}\n{info3}";

            // Picks the cost icon and shows "cost/owned" for the resource named by CostType, e.g.
            // "50/320" for food; other cost types leave the icon and text unchanged.
            switch (expeditionDefine.CostType)
            {
                case GoodsType.Food:
                    ResMgr.Intance.SetSprite(View.YuanZhengPanel.ImageCostType, "goods_food");
                    View.YuanZhengPanel.DesCostGoods.text = $"{expeditionDefine.CostVal}/{GameGloble.Role.Food}";
                    break;
                case GoodsType.Bone:
                    ResMgr.Intance.SetSprite(View.YuanZhengPanel.ImageCostType, "goods_bone");
                    View.YuanZhengPanel.DesCostGoods.text = $"{expeditionDefine.CostVal}/{GameGloble.Role.Bone}";
                    break;
                case GoodsType.Wood:
                    ResMgr.Intance.SetSprite(View.YuanZhengPanel.ImageCostType, "goods_wood");
                    View.YuanZhengPanel.DesCostGoods.text = $"{expeditionDefine.CostVal}/{GameGloble.Role.Wood}";
                    break;
                case GoodsType.Soul:
                    ResMgr.Intance.SetSprite(View.YuanZhengPanel.ImageCostType, "goods_soul");
                    View.YuanZhengPanel.DesCostGoods.text = $"{expeditionDefine.CostVal}/{GameGloble.Role.Soul}";
                    break;
            }

            var rewards = HotFix_Project.Fight.FightHelp.GetRewardInfo(expeditionDefine.Rewards);
            // RefreshList binds each parsed reward to a panel item; the second icon is set only
            // when the reward has one.
            ViewHelper.RefreshList(View.YuanZhengPanel.YuanZhenRewards, rewards, (view, data) =>
            {
                view.DesName.text = data.Name;
                ResMgr.Intance.SetSprite(view.ImageIcon, data.ImageId);
                if (!string.IsNullOrEmpty(data.ImageId2))
                {
                    ResMgr.Intance.SetSprite(view.ImageIcon2, data.ImageId2);
                }

                view.DesCount.text = data.CountStr;
                // Resets the icon to 64x64, then switches to the sprite's native size when it is
                // narrower or shorter than 64, so small sprites are not stretched.
                view.ImageIcon.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 64);
                var rect = view.ImageIcon.sprite.rect;
                if (rect.width < 64f || rect.height < 64f)
                {
                    view.ImageIcon.SetNativeSize();
                }
            }, true);

            //已经远征则展示
            if (CurRole.Data.IsExpedition && NetMgr.ServerNow > CurRole.Data.ExpeditionEndTime)
            {
                View.DesYuanZhengInfo.text = $"远征结束,可以领取以下奖励↓";
                View.YuanZhengPanel.BtnGetReward.SetActiveWhenNeeded(true);
                View.YuanZhengPanel.BtnStartYuanZheng.SetActiveWhenNeeded(false);
            }
            else
            {
                View.YuanZhengPanel.BtnGetReward.SetActiveWhenNeeded(false);
                View.YuanZhengPanel.BtnStartYuanZheng.SetActiveWhenNeeded(true);
            }
        }

        /// <summary>
        /// 上阵
        /// </summary>
        /// <param name="item"></param>
        private void AddHeroCount(StoryItem item)
        {
            // Team changes are blocked while this leader's troop is on an expedition.
            if (CurRole.Data.IsExpedition)
            {
                TipsViewMgr.Instance.ShowFloatTips("部队正在进行远征", 2.4f);
                return;
            }

            var heroId = item.Guid;
            // Only a hero already in a slot can be raised; slots are added through GoSelectHero.
            var local = StoreAdventureHeros.FirstOrDefault(p => p.GuidId == heroId);
            if (local == null)
                return;

            // The stored count may not exceed the number of this hero the player owns; at the cap
            // the count label gets a punch animation instead.
            var count = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == heroId).Count;
            if (local.Count >= count)
            {
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(item.DesCount.gameObject, 1.4f, 0.6f);

                return;
            }

            local.Count += 1;

            AudioController.Play("tap_button");

            // Writes the list back into five slots from slot 0 and saves it for the leader's race,
            // then redraws from storage.
            var element = new HeroData[5];
            var index = -1;
            foreach (var d in StoreAdventureHeros)
            {
                index++;
                element[index] = d;
            }

            HotFix_Project.Fight.FightHelp.StoreLocalAdventureData(element, CurRole.Race);

            RefreshTeamInfo();
        }

        /// <summary>
        /// 下阵
        /// </summary>
        /// <param name="item"></param>
        private void SubHeroCount(StoryItem item)
        {
            if (CurRole.Data.IsExpedition)
            {
                TipsViewMgr.Instance.ShowFloatTips("部队正在进行远征", 2.4f);
                return;
            }

            var heroId = item.Guid;
            // Each press lowers the count by one; at zero the hero leaves the list, so later
            // heroes shift one slot forward when saved.
            var local = StoreAdventureHeros.FirstOrDefault(p => p.GuidId == heroId);
            if (local == null)
                return;
            AudioController.Play("tap_button");

            local.Count -= 1;
            if (local.Count == 0)
            {
                StoreAdventureHeros.Remove(local);
            }

            var element = new HeroData[5];
            var index = -1;
            foreach (var d in StoreAdventureHeros)
            {
                index++;
                element[index] = d;
            }

            HotFix_Project.Fight.FightHelp.StoreLocalAdventureData(element, CurRole.Race);

            RefreshTeamInfo();
        }

        #region 英雄更换面板

        /// <summary>
        /// Remembers which slot was clicked, opens the hero selection screen and hides this one;
        /// that screen is expected to call ChangeHeroToTeam.
        /// </summary>
        private void GoSelectHero(StoryItem obj)
        {
            if (CurRole.Data.IsExpedition)
            {
                TipsViewMgr.Instance.ShowFloatTips("部队正在进行远征", 2.4f);
                return;
            }

            CurSelectHeroIndex = View.StoryItem.IndexOf(obj);
            AdventureHeroSelectViewMgr.Instance.Open();
            AdventureHeroSelectViewMgr.Instance.Refresh();
            Close(null);
        }

        /// <summary>
        /// Builds four slots from the current list, then puts a new HeroData for id into the
        /// remembered slot, or empties that slot when id is null or empty.
        /// </summary>
        public void ChangeHeroToTeam(string id)
        {
            //检查通过,设置本地缓存,刷新显示
            var element = new HeroData[4];
            for (var i = 0; i < element.Length; i++)
            {
                //保存当前数据
                if (i < StoreAdventureHeros.Count)
                {
                    var hero = StoreAdventureHeros[i];
                    element[i] = hero;
                }

                //更换 
                if (i == CurSelectHeroIndex)
                {
                    if (!string.IsNullOrEmpty(id))
                    {
                        element[i] = new HeroData(id);
                    }
                    else
                    {
                        element[i] = null;
                    }
                }
            }

            HotFix_Project.Fight.FightHelp.StoreLocalAdventureData(element, CurRole.Race);

            RefreshTeamInfo();
        }

        #endregion

        /// <summary>
        /// 切换部队到下
        /// </summary>
        /// <param name="obj"></param>
        private void HeroChangeGo(GameObject obj)
        {
            //切换主角 
            var curRace = CurRole.Race;
            var heroes = Game.GameGloble.Role.Castle.ToList();
            // With a single castle there is nothing to switch to, so no sound plays and nothing
            // changes.
            if (heroes.Count == 1)
                return;
            AudioController.Play("tap_button");
            var cur = heroes.FirstOrDefault(p => p.Race == curRace);
            var curIndex = heroes.IndexOf(cur);
            curIndex++;
            curIndex = curIndex % heroes.Count;
            var nextRace = heroes[curIndex].Race;
            SelectRole(nextRace);
            RefreshTeamInfo();
        }

        /// <summary>
        /// 切换部队到上
        /// </summary>
        /// <param name="obj"></param>
        private void HeroChangeBack(GameObject obj)
        {
            //切换主角 
            var curRace = CurRole.Race;
            var heroes = Game.GameGloble.Role.Castle.ToList();
            if (heroes.Count == 1)
                return;
            AudioController.Play("tap_button");

            var cur = heroes.FirstOrDefault(p => p.Race == curRace);
            var curIndex = heroes.IndexOf(cur);
            curIndex--;
            if (curIndex < 0)
                return;
            curIndex = curIndex % heroes.Count;
            var nextRace = heroes[curIndex].Race;
            SelectRole(nextRace);
            RefreshTeamInfo();
        }

        /// <summary>
        /// 出征
        /// </summary>
        /// <param name="obj"></param>
        private void GoFight(GameObject obj)
        {
            // Ignores presses once the adventure scene is already loading, as HasStart stays true
            // until Open resets it.
            if (HasStart)
                return;


            var heros = new List<string>();
            foreach (var d in StoreAdventureHeros)
            {
                heros.Add(d.GuidId);
            }

            // Sends the leader, its chapter and stage, its race and the ids of the slotted heroes;
            // the scene is entered only after the server accepts.
            var req = new AdventureStartRequest()
            {
                LeaderId = CurRole.Data.GuidId,
                Chapter = CurRole.Data.Chapter,
                Stage = CurRole.Data.Stage,
                Race = CurRole.Race,
                ExpeditingHeros = heros,
            };
            NetMgr.AdventureStartCmd.Send(req, (respone) =>
            {
                AudioController.Play("startFight", 0.7f);
                EnterAdScene(() => { Close(null); });
            }, respone => { Debug.LogError($"AdventureStartCmd接口报错:{respone.Msg}"); });

            //测试进入
            if (TestGo)
            {
                Debug.LogError($"测试 删除本地探索数据");
                AdventureViewMgr.Instance.ClearAllAdLoadcalData(true);
            }
        }

        /// <summary>
        /// 进入,探索场景
        /// </summary>
        public void EnterAdScene(Action finishFadeIn)
        {
            HasStart = true;
            StoreAdventureHeros = HotFix_Project.Fight.FightHelp.GetAdventureHeros(CurRole.Race).Where(p => p != null)
                .ToList();
            // Once the 0.6 second fade to black ends, the caller's callback runs first, then the
            // adventure scene and view are initialized, cleared, generated, loaded and drawn in
            // that order.
            ScreenFadeMgr.Instance.FadeIn(0.6f, () =>
            {
                finishFadeIn?.Invoke();
                AdventureSceneMgr.Instance.InitAdvantureGame();
                AdventureViewMgr.Instance.Open();
                AdventureViewMgr.Instance.ClearAction();
                AdventureViewMgr.Instance.GenerateMap();
                AdventureViewMgr.Instance.InitData();
                AdventureViewMgr.Instance.Refresh();
            });

            // Starts the fade back 1.2 seconds after the call, and the adventure only begins
            // running when that second fade completes.
            LeanTween.delayedCall(1.2f,
                () => { ScreenFadeMgr.Instance.FadeOut(0.6f, () => { AdventureSceneMgr.Instance.IsRun = true; }); });
        }

        #region 祝福

        /// <summary>
        /// 打开祝福
        /// </summary>
        /// <param name="obj"></param>
        private void OpenBlessPanel(GameObject obj)
        {
            AudioController.Play("open_window");
            View.ObjChapterFx.SetActiveWhenNeeded(false);
            View.BlessingPanel.CanvasGroup.alpha = 1;
            View.BlessingPanel.gameObject.SetActiveWhenNeeded(true);

            // The highlighted item is the one whose sprite name equals the saved blessing id,
            // which BlessCommit stores from the sprite name; item 0 is used when none matches.
            var index = 0;
            var item = View.BlessingPanel.Items.FirstOrDefault(p => p.ImageIcon.sprite.name == CurSelectGod);
            if (item != null)
            {
                index = View.BlessingPanel.Items.IndexOf(item);
            }

            SelectBless(index);
        }

        /// <summary>
        /// 选择祝福
        /// </summary>
        /// <param name="obj"></param>
        private void SelectBless(int index)
        {
            AudioController.Play("tap_button");
            CurBlessIndex = index;
            // CurBlessIndex is clamped to the last config, but the highlight below still uses the
            // unclamped index.
            CurBlessIndex = Mathf.Min(GameGloble.GodBlessConfigs.Count - 1, CurBlessIndex);
            var view = View.BlessingPanel.Items[index];

            View.BlessingPanel.ObjSelect.transform.position = view.transform.position;

            var curChapter = CurRole.Data.Chapter;
            var define = GameGloble.GodBlessConfigs[CurBlessIndex];
            // Blessing values are indexed by chapter and clamped to the last entry: with three
            // values and chapter 5, Val[2] is shown.
            curChapter = Mathf.Min(define.Val.Count - 1, curChapter);

            var val = define.Val[curChapter];
            // The config's Des is a format string whose {0} receives the chapter's value.
            var des = string.Format(define.Des, val);
            View.BlessingPanel.DesInfo.text = des;
        }

        /// <summary>
        /// 提交选择
        /// </summary>
        /// <param name="obj"></param>
        private void BlessCommit(GameObject obj)
        {
            AudioController.Play("tap_button");
            // Commits the highlighted item: its sprite goes on the title button, and its name goes
            // through CurSelectGod, which saves it only if it matches a GodBless GuidId.
            var sp = View.BlessingPanel.Items[CurBlessIndex].ImageIcon.sprite;
            View.BtnSetTitile.ImageIcon.sprite = sp;
            View.BlessingPanel.CanvasGroup.alpha = 0;
            View.BlessingPanel.gameObject.SetActiveWhenNeeded(false);
            CurSelectGod = sp.name;
        }

        /// <summary>
        /// 关闭选择
        /// </summary>
        /// <param name="obj"></param>
        private void CloseBlessPanel(GameObject obj)
        {
            // Closes without saving, so the earlier blessing stays in effect.
            AudioController.Play("close_panel");
            View.ObjChapterFx.SetActiveWhenNeeded(true);
            View.BlessingPanel.CanvasGroup.alpha = 0;
            View.BlessingPanel.gameObject.SetActiveWhenNeeded(false);
        }

        #endregion

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="obj"></param>
        private void Back(GameObject obj)
        {
            // Goes through the base Close, unlike the override below, then reopens the main screen
            // and restores its music.
            base.Close(obj);
            MainViewMgr.Instance.Refresh();
            MainViewMgr.Instance.Open();
            AudioController.PlayMusic("bgm_main");
        }

        #region 界面基类方法

        public override void Open()
        {
            base.Open();
            // Each opening clears HasStart, which also hides the input mask left from a previous
            // adventure start.
            HasStart = false;
        }

        public override void Close(GameObject go)
        {
            // Hides only the root object; GoSelectHero and EnterAdScene use this to leave the
            // screen.
            View.gameObject.SetActiveWhenNeeded(false);
        }

        /// <summary>
        /// Blanks the labels and slot icons and hides both popups; Refresh calls it before
        /// redrawing.
        /// </summary>
        public void ClearData()
        {
            View.DesName.text = "";
            View.DesActionCostFood.text = "";
            View.DesGetSoul.text = "";
            View.BlessingPanel.CanvasGroup.alpha = 0;
            View.BlessingPanel.gameObject.SetActiveWhenNeeded(false);
            View.YuanZhengPanel.CanvasGroup.alpha = 0;
            View.YuanZhengPanel.gameObject.SetActiveWhenNeeded(false);
            foreach (var item in View.StoryItem)
            {
                item.DesCostFood.text = "";
                item.DesCount.text = "";
                ResMgr.Intance.SetEmpty(item.ImageIcon);
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            ClearData();
            //设置上阵为最大等级的
            if (CurRole == null)
            {
                var maxLv = GameGloble.Role.Castle.Max(p => p.Lv);
                var race = GameGloble.Role.Castle.FirstOrDefault(p => p.Lv == maxLv).Race;
                SelectRole(race);
            }
            else
            {
                // Calls SelectRole even with a leader present, so the leader panel is redrawn
                // every time.
                SelectRole(CurRole.Race);
            }

            RefreshTeamInfo();
            // The switch arrows appear only with more than one castle, and the expedition button
            // only with two or more.
            View.ObjArrow.SetActiveWhenNeeded((GameGloble.Role.Castle.Count > 1));
            View.DesFatigue.text = $": {GameGloble.Role.Fatigue}/{GameGloble.Const.MaxFatigue}";
            View.DesFatigueTimeDown.text = "";
            View.BtnGoFar.SetActiveWhenNeeded(GameGloble.Role.Castle.Count >= 2);
        }

        private void UpdateFatigue()
        {
            // Runs once per second: the regen countdown shows only while fatigue is below the
            // maximum, and the fatigue label is rewritten every tick.
            var lastTime = GameGloble.Role.FatigueLastTimeInSecond();
            var val = "";
            if (GameGloble.Role.Fatigue < GameGloble.Const.MaxFatigue)
            {
                val = GameHelper.SecondsToTextMin(lastTime);
                View.DesFatigueTimeDown.gameObject.SetActiveWhenNeeded(true);
            }
            else
            {
                View.DesFatigueTimeDown.gameObject.SetActiveWhenNeeded(false);
            }

            View.DesFatigueTimeDown.text = $"({val})";
            View.DesFatigue.text = $": {GameGloble.Role.Fatigue}/{GameGloble.Const.MaxFatigue}";
        }

        /// <summary>
        /// 刷新远征时间
        /// </summary>
        private void UpdateExpeditionTime()
        {
            // Does nothing unless the current leader is on an expedition.
            if (CurRole?.Data == null || !CurRole.Data.IsExpedition) return;

            // Once the end time passes on the server clock, the timer is swapped for the claim
            // button.
            if (NetMgr.ServerNow > CurRole.Data.ExpeditionEndTime)
            {
                View.ObjYuanZhengTime.SetActiveWhenNeeded(false);
                View.BtnGetYuanZhengRewards.SetActiveWhenNeeded(true);
                return;
            }

            var min = (CurRole.Data.ExpeditionEndTime - NetMgr.ServerNow).TotalSeconds;
            // Clamps to zero so the countdown never shows a negative time.
            min = min <= 0 ? 0 : min;
            var val = GameHelper.SecondsToText(min);
            View.DesYuanZheng.text = $"{val}";
        }

        #endregion

        #region 数据处理方法

        /// <summary>
        /// Changing CurRace is what makes CurRole pick a different leader; callers also run
        /// RefreshTeamInfo as needed.
        /// </summary>
        public void SelectRole(Race race)
        {
            CurRace = race;
            RefreshRoleInfo();
        }

        /// <summary>
        /// 检查对话
        /// </summary>
        public void CheckDialogInfo()
        {
            // Opens the dialog screen only when a start dialog exists for the leader's race,
            // chapter and stage.
            var localChapter = GetLocalChapterDialog();
            if (localChapter == null)
                return;

            StoryDialogViewMgr.Instance.Open();
            StoryDialogViewMgr.Instance.InitData(localChapter);
            StoryDialogViewMgr.Instance.StartDialog(null);
        }

        #region 刷新

        /// <summary>
        /// 刷新英雄信息
        /// </summary>
        public void RefreshRoleInfo()
        {
            // During an expedition the timer is shown and both fight buttons are hidden; otherwise
            // the timer is hidden and the buttons come back.
            if (CurRole.Data.IsExpedition)
            {
                View.ObjYuanZhengTime.SetActiveWhenNeeded(true);
                View.BtnGetYuanZhengRewards.SetActiveWhenNeeded(false);
                View.BtnGoFar.gameObject.SetActiveWhenNeeded(false);
                View.BtnGoFight.gameObject.SetActiveWhenNeeded(false);
            }
            else
            {
                View.ObjYuanZhengTime.SetActiveWhenNeeded(false);
                View.BtnGoFar.gameObject.SetActiveWhenNeeded(true);
                View.BtnGoFight.gameObject.SetActiveWhenNeeded(true);
            }

            var dict = CurRole.GetBasePro();
            View.DesName.text = $"{CurRole.Name}";
            var addF = HotFix_Project.Adventure.GodBlessAction.Instance
                .GetFoodAddVal(); //根据祝福获得的食物额外变化值
            var addSoul = HotFix_Project.Adventure.GodBlessAction.Instance
                .GetSoulAddVal(); //根据祝福获得的灵魂额外变化值
            View.DesTotalTakeCount.text = $": {dict[LeaderPro.FuZhong] + addF}";
            View.DesGetSoul.text = $": {dict[LeaderPro.Soul] + addSoul}";

            //刷新章节内容
            var chapter = CurRole.Data.Chapter;
            // A missing chapter config is logged and stops the redraw here, so the map, spine
            // model and blessing icon below are not updated.
            var curChapter = GameGloble.ChapterConfigs.FirstOrDefault(p =>
                p.Race == CurRole.Race && p.Chapter == CurRole.Data.Chapter && p.Stage == CurRole.Data.Stage);
            if (curChapter == null)
            {
                Debug.LogError($"找不到章节配置信息:{CurRole.Race}-{CurRole.Data.Chapter}-{CurRole.Data.Stage}");
                return;
            }

            View.DesChapterNum.text = curChapter.ExName;
            // Chapter and stage are zero-based in data and shown one-based: chapter 0, stage 2
            // displays as "1-3".
            View.DesChapterName.text = $"{CurRole.Data.Chapter + 1}-{CurRole.Data.Stage + 1} {curChapter.Name}";

            // HumPoints is the default, so Hum and any race not listed use the human map points;
            // the chapter number picks which point the effect moves to.
            var points = View.HumPoints;
            switch (CurRole.Race)
            {
                case Race.UnDead:
                    points = View.UnDeadPoints;
                    break;
                case Race.Night:
                    points = View.NightPoints;
                    break;
                case Race.Demon:
                    points = View.DemoPoints;
                    break;
            }

            View.ObjChapterFx.transform.position = points[chapter].position;

            foreach (var o in View.ObjRaceMaps)
            {
                o.SetActiveWhenNeeded(false);
            }

            // Map objects are indexed by the race enum's integer value, and only the current
            // race's map stays active.
            View.ObjRaceMaps[(int)CurRole.Race].SetActiveWhenNeeded(true);


            // Loads an optional prefab named by the leader's GuidId; without it, the spine model
            // keeps its last skeleton.
            var go = Resources.Load<GameObject>("HeroRelation/" + CurRole.GuidId);
            if (go != null)
            {
                var data = go.GetComponent<HeroRelation>();

                View.SkeletonGraphic.skeletonDataAsset = data.SkeletonDataAsset;
                // The graphic is deactivated, reinitialized with the new skeleton data and
                // reactivated so that the new asset is actually drawn.
                View.SkeletonGraphic.gameObject.SetActive(false);
                View.SkeletonGraphic.Initialize(true);
                View.SkeletonGraphic.gameObject.SetActive(true);
            }

            // Reading CurSelectGod here also saves the default blessing for a leader that has
            // none.
            ResMgr.Intance.SetSprite(View.BtnSetTitile.ImageIcon, CurSelectGod);
        }

        /// <summary>
        /// 刷新配队信息
        /// </summary>
        public void RefreshTeamInfo()
        {
            // Resets every slot before filling it, so slots beyond the stored heroes end up empty.
            foreach (var item in View.StoryItem)
            {
                item.DesCount.text = "";
                item.DesCostFood.text = "";
                ResMgr.Intance.SetEmpty(item.ImageIcon);
                item.ObjYuanZheng.SetActiveWhenNeeded(false);
                item.ObjYuanZhengTip.SetActiveWhenNeeded(false);
            }

            //刷新英雄信息

            StoreAdventureHeros = HotFix_Project.Fight.FightHelp.GetAdventureHeros(CurRole.Race).Where(p => p != null)
                .ToList();

            var index = -1;
            var totalCostF = 0;
            foreach (var hero in StoreAdventureHeros)
            {
                index++;
                var count = hero.Count;
                // The shown count is capped by how many of this hero the player owns: 5 stored
                // against 3 owned displays 3.
                var userHero = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == hero.GuidId);
                if (userHero.Count < count)
                {
                    count = userHero.Count;
                }

                var conf = new HeroDefine(userHero.GuidId);
                // A slot's food cost is the hero's per-unit FoodCost times the capped count, and
                // the total is summed over all slots.
                var curCount = conf.FoodCost * count;
                totalCostF += curCount;
                View.StoryItem[index].DesCostFood.text = $"{curCount}";
                View.StoryItem[index].DesCount.text = $"{count}";
                ResMgr.Intance.SetSprite(View.StoryItem[index].ImageIcon, userHero.ImageId);
                View.StoryItem[index].Guid = conf.GuidId;

                // Heroes away on an expedition show a tip marker instead of the normal one.
                if (userHero.IsExpedition(GameGloble.Role))
                {
                    View.StoryItem[index].ObjYuanZhengTip.SetActiveWhenNeeded(true);
                    View.StoryItem[index].ObjYuanZheng.SetActiveWhenNeeded(false);
                }
                else
                {
                    View.StoryItem[index].ObjYuanZhengTip.SetActiveWhenNeeded(false);
                    View.StoryItem[index].ObjYuanZheng.SetActiveWhenNeeded(true);
                }
            }

            var dict = CurRole.GetBasePro();
            var total = dict[LeaderPro.FuZhong];
            var total1 = dict[LeaderPro.Soul];
            View.DesActionCostFood.text = $": {totalCostF}";
            View.DesGetSoul.text = $": {total1}";

            //计算耗时,需要的天数=总数/A次直 A=天数*昼夜点位*2;
            var A = totalCostF * AdventureViewMgr.Instance.View.DayNightPos.Count * 2;
            // With no food cost A is zero and the day label keeps its previous text.
            if (A > 0)
            {
                var day = Mathf.CeilToInt((float)total / A);
                View.DesComputeDay.text = $": {day}";
            }
        }

        /// <summary>
        /// 获取本地Dialog数据
        /// </summary>
        /// <returns></returns>
        private List<string> GetLocalChapterDialog()
        {
            var chapter = CurRole.Data.Chapter;
            var stage = CurRole.Data.Stage;
            // Looks up the dialog config matching the leader's race, chapter and stage; a missing
            // one is logged and returns null, which CheckDialogInfo treats as no dialog.
            var data = GameGloble.ChapterStoryDialogConfigs.Where(p => p.Race == CurRole.Race).ToList().FirstOrDefault(
                p =>
                    p.Chapter == chapter && p.Stage == stage
            );

            if (data == null)
            {
                Debug.LogError($"找不到剧情对话:{CurRole.Race}-{chapter}-{stage}");
                return null;
            }

            return data.DialogChapterStart;
        }

        #endregion

        #endregion
    }
}
