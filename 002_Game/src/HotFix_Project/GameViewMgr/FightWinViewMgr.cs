/*
 * Drives the end-of-battle result screen for the normal, arena (Pvp) and adventure modes. Callers
 * first rebuild the screen with RefreshWinInfoCur or RefreshLostInfo, then start the timed reveal
 * with DoWinInfoAni or DoLostInfoAni. The Refresh step fills in the player, enemy, reward and hero
 * slots from GameGloble state and the current fight. It also records the stage config and the
 * arena score before the fight, and the animations later read both. Closing goes back, once per
 * opening, to the map select, arena or story screen according to CurGameMode.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.Model.Middle;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace HotFix_Project.GameViewMgr
{
    public class FightWinViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Single shared instance, set only by Init; the rest of the game reaches this screen
        /// through it.
        /// </summary>
        public static FightWinViewMgr Instance;
        public FightWinView View;

        /// <summary>
        /// Guard that makes Close navigate away only once per opening. Open resets it to false and
        /// Close sets it to true.
        /// </summary>
        public bool HasEsc;
        /// <summary>
        /// Arena score captured in UpdateStageInfo during a Pvp refresh. The score animations
        /// subtract it from the role's current ArenaScore to show the gain.
        /// </summary>
        public int OldArenaScore;

        /// <summary>
        /// Stage config loaded by UpdateStageInfo in Normal mode. It stays null until a Normal
        /// stage has been refreshed, and DoExtraRewardsAni does nothing while it is null.
        /// </summary>
        private StageDefine _curStageDefine;

        /// <summary>
        /// Must be called before anything uses Instance; each call replaces the previous manager
        /// with a new one bound to the given view.
        /// </summary>
        public static void Init(FightWinView view)
        {
            Instance = new FightWinViewMgr(view);
        }

        /// <summary>
        /// Wires every button and press/release handler once. The tip handlers read their item's
        /// current sprite and text when pressed, so they keep working after later refreshes change
        /// the items.
        /// </summary>
        public FightWinViewMgr(FightWinView view)
        {
            View = view;
            BaseView = view;
            // The back button goes through Close, so it follows the same single-navigation rule as
            // any other close.
            EventTriggerListener.Get(View.BtnBack).onClick = Close;

            // The ad button, role exp slider and role tip start hidden. Open and UpdateStageInfo
            // decide later whether the ad button shows.
            View.BtnAds.gameObject.SetActiveWhenNeeded(false);
            View.SliderExp.gameObject.SetActiveWhenNeeded(false);
            View.DesRoleTip.gameObject.SetActiveWhenNeeded(false);

            //鼠标移动到物体上事件
            foreach (var treasureItem in View.TreasureItems)
            {
                // Pressing a treasure slot finds its description by matching the slot's current
                // sprite name against TreasureFree ImageId, then shows a tip anchored to the slot.
                EventTriggerListener.Get(treasureItem.gameObject).onDown = o =>
                {
                    //非激活状态
                    if (!treasureItem.gameObject.activeInHierarchy)
                        return;

                    // The sprite name doubles as the config key, so the sprite set in
                    // DoTreasureAni determines which description appears.
                    var imageId = treasureItem.ImageIcon.sprite.name;
                    //展示
                    var temp = Game.GameGloble.Data.TreasureFree.FirstOrDefault(p => p.ImageId == imageId);
                    if (temp == null)
                        return;
                    AudioController.Play("select_fighthero");
                    var txt1 = $"{temp.Name}";
                    var txt2 = $"{temp.Des}";
                    TipsViewMgr.Instance.ShowSimpleTip(txt1, txt2, treasureItem.gameObject);
                };

                // Releasing hides the tip, but only for active slots, the same check as on press.
                EventTriggerListener.Get(treasureItem.gameObject).onUp = o =>
                {
                    //非激活状态
                    if (!treasureItem.gameObject.activeInHierarchy)
                        return;

                    TipsViewMgr.Instance.HideItemInfoPanel();
                };
            }

            //鼠标移动到奖励物体上提示
            foreach (var item in view.RewardItems)
            {
                // Reward tips try several sources in turn: a goods entry whose name contains the
                // reward text, then a TreasureFree entry with exactly that name. If neither
                // matches, rune or equipment configs are looked up by the icon's sprite name.
                EventTriggerListener.Get(item.gameObject).onDown = o =>
                {
                    var rewardName = item.DesName.text;
                    var imageName = item.ImageIcon.sprite.name;
                    // Empty slots have no name text, so pressing them does nothing.
                    if (string.IsNullOrEmpty(rewardName))
                        return;
                    AudioController.Play("select_fighthero");

                    // This is a substring match, so the first goods entry whose name includes the
                    // reward text wins. For example, a reward named "Gem" would match an entry
                    // "Red Gem" if that entry comes first.
                    var target = Game.GameGloble.Data.GoodsInfo.FirstOrDefault(p => p.Name.Contains(rewardName));
                    if (target != null)
                    {
                        var txt1 = $"{rewardName}";
                        var txt2 = $"{target.Des}";
                        TipsViewMgr.Instance.ShowSimpleTip(txt1, txt2, item.gameObject);
                        return;
                    }
                    else
                    {
                        var target2 = Game.GameGloble.Data.TreasureFree.FirstOrDefault(p => p.Name == rewardName);
                        if (target2 != null)
                        {
                            var txt1 = $"{rewardName}";
                            var txt2 = $"{target2.Des}";
                            TipsViewMgr.Instance.ShowSimpleTip(txt1, txt2, item.gameObject);
                            return;
                        }
                    }

                    // Only reached when neither name lookup matched. A sprite name containing both
                    // "rune" and "equip" would show two tips in a row, and the equipment tip is
                    // shown last.
                    if (imageName.Contains("rune"))
                    {
                        if (GameGloble.MapRuneConfigs.ContainsKey(imageName))
                        {
                            var runeDefine = GameGloble.MapRuneConfigs[imageName];
                            var txt1 = $"{runeDefine.Rare}级铭文";
                            // Index is shown one-based, so a rune with Index 0 reads as number 1.
                            var txt2 = $"{runeDefine.Index + 1}号{runeDefine.Type}";
                            TipsViewMgr.Instance.ShowSimpleTip(txt1, txt2, item.gameObject);
                        }
                    }
                    if (imageName.Contains("equip"))
                    {
                        if (GameGloble.MapEquipConfigs.ContainsKey(imageName))
                        {
                            var runeDefine = GameGloble.MapEquipConfigs[imageName];
                            var txt1 = $"{runeDefine.RuneType}类武器";
                            var txt2 = $"{runeDefine.RuneType}-{runeDefine.Name}";
                            TipsViewMgr.Instance.ShowSimpleTip(txt1, txt2, item.gameObject);
                        }

                    }
                };
                EventTriggerListener.Get(item.gameObject).onUp = o =>
                {
                    TipsViewMgr.Instance.HideItemInfoPanel();
                };
            }

            //评分提示
            EventTriggerListener.Get(View.DesWinScoreTip.gameObject).onDown = o =>
            {
                View.CanvasGroupScoreTip.alpha = 1f;
                TipsViewMgr.Instance.HideHandPoint();
            };
            EventTriggerListener.Get(View.DesWinScoreTip.gameObject).onUp = o =>
            {
                View.CanvasGroupScoreTip.alpha = 0f;
            };

            //广告
            EventTriggerListener.Get(View.BtnAds).onClick = GetAds;
        }

        /// <summary>
        /// Passes DoExtraRewardsAni to the SDK's ShowAd as the callback for the ad.
        /// </summary>
        void GetAds(GameObject obj)
        {
            SDK.TGSDKMgr.Instance.ShowAd(DoExtraRewardsAni);
        }

        /// <summary>
        /// Recounts the coin and exp labels from the stage's base values up to double those values.
        /// For example, Coin 50 counts from +50 to +100 over 2 seconds.
        /// </summary>
        private void DoExtraRewardsAni()
        {
            // No Normal stage has been loaded yet, so there is nothing to double.
            if (_curStageDefine == null)
                return;
            var aniDelay = 2f;

            var lastCoin = _curStageDefine.Coin;
            var lastExp = _curStageDefine.Exp;

            var lastCoin2 = lastCoin * 2;
            var lastExp2 = lastExp * 2;

            // Labels are blanked first so no old value shows before the tweens' first update.
            View.DesCoin.text = "";
            View.DesExp.text = "";

            // The tween's float is truncated to int for display, so the label steps through whole
            // numbers.
            LeanTween.value(View.DesCoin.gameObject, f =>
            {
                int fInt = (int)f;
                View.DesCoin.text = $"+{fInt}";
            }, lastCoin, lastCoin2, aniDelay);

            //角色经验
            LeanTween.value(View.DesExp.gameObject, f =>
            {
                int fInt = (int)f;
                View.DesExp.text = $"+{fInt}";

            }, lastExp, lastExp2, aniDelay);

            AudioController.Play("record_count");
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        //从新计算战斗结果信息
        public void RefreshWinInfoCur()
        {
            Clear();
            UpdateRoleInfo();
            UpdateStageInfo();
            UpdateHeroInfo();
        }

        //从新计算战斗失败信息
        public void RefreshLostInfo()
        {
            Clear();
            UpdateRoleInfo();
            UpdateStageInfo();

            // Clear set this panel's alpha to 0; it is made visible again here once its contents
            // are set.
            View.ObjLostPanel.GetComponent<CanvasGroup>().alpha = 1f;
            var roleName = GameGloble.Role.NickName;
            // The player name falls back to a fixed placeholder when the role has no nickname.
            if (string.IsNullOrEmpty(roleName))
                roleName = "玩家未命名";
            View.DesLostNameP.text = roleName;

            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    {
                        //BOSS基本信息
                        var msg = GameGloble.TavernConfigs.FirstOrDefault(p => p.GuidId == GameGloble.Role.CurBossId);
                        if (msg != null)
                        {
                            var bossType = FightHelp.GetBossName(msg.ImageId);
                            var bossName = $"{bossType}";
                            View.DesLostNameE.text = bossName;

                            ResMgr.Intance.SetSprite(View.IconLostE, msg.ImageId);
                        }
                    }
                    break;
                case GameMode.Pvp:
                    {
                        var opponentInfo = ArenaViewMgr.Instance.CurOpponent;
                        // Arena opponents without a nickname are shown by user id instead, for
                        // example "ID:12345".
                        string roleName2 = !string.IsNullOrEmpty(opponentInfo.NickName) ? opponentInfo.NickName : $"ID:{opponentInfo.UserId}";
                        View.DesLostNameE.text = roleName2;

                        ResMgr.Intance.SetSprite(View.IconLostE, opponentInfo.Icon);
                    }
                    break;
            }

            var imageId = GameGloble.Role.IconImageId;
            // Roles without a chosen icon use the second hero's GuidId as their portrait.
            if (string.IsNullOrEmpty(imageId))
                imageId = GameGloble.Role.Hero[1].GuidId;
            ResMgr.Intance.SetSprite(View.IconLostP, imageId);

            View.ObjWinPanel.SetActiveWhenNeeded(false);
            View.ObjLostPanel.SetActiveWhenNeeded(true);
        }

        /// <summary>
        /// Resets what an earlier result screen could leave visible: treasure slots, the lose
        /// panel's alpha and the score explanation.
        /// </summary>
        private void Clear()
        {
            //避免提示遮挡
            foreach (var treasureItem in View.TreasureItems)
            {
                // Treasure slots are hidden so their press tips can't cover other content.
                // DoTreasureAni reactivates only the ones it fills.
                treasureItem.gameObject.SetActiveWhenNeeded(false);
            }

            View.ObjLostPanel.GetComponent<CanvasGroup>().alpha = 0f;
            View.CanvasGroupScoreTip.alpha = 0f;
        }

        //角色基本信息
        private void UpdateRoleInfo()
        {
            SetRoleIcon();
            SetEnemyBossInfo();
        }

        /// <summary>
        /// Sets the player's portrait on both panels and resets the level label to its plain state,
        /// undoing any green, enlarged look from a previous level-up.
        /// </summary>
        private void SetRoleIcon()
        {
            var imageId = GameGloble.Role.IconImageId;
            if (string.IsNullOrEmpty(imageId))
                imageId = GameGloble.Role.Hero[1].GuidId;
            ResMgr.Intance.SetSprite(View.IconPlayer, imageId);
            ResMgr.Intance.SetSprite(View.IconLostP, imageId);

            View.ObjRoleLvipTip.SetActiveWhenNeeded(false);
            // The label format is "Lv." followed by the level.
            View.DesRoleLv.text = $"Lv.{GameGloble.Role.Lv}";
            View.DesRoleLv.color = Color.white;
            View.DesRoleLv.transform.localScale = Vector3.one;

            var roleName = GameGloble.Role.NickName;
            if (string.IsNullOrEmpty(roleName))
                roleName = "玩家未命名";
            View.DesNamePlayer.text = roleName;
            View.DesLostNameP.text = roleName;
        }

        private void SetRoleSlider()
        {
            var experience = GameGloble.Role.RoleExp;
            var levelupExp = GameGloble.Data.PlayerExp[GameGloble.Role.Lv].PlayerLvupNeedExp;
            View.SliderExp.maxValue = levelupExp;
            View.SliderExp.value = experience;
        }

        /// <summary>
        /// The enemy card depends on the mode. Normal shows stars and the tavern boss, Pvp shows
        /// the arena opponent, and Adventure shows the chapter stage's boss with all stars lit.
        /// </summary>
        private void SetEnemyBossInfo()
        {
            // Cleared first so a mode without a matching config leaves the name blank rather than
            // stale.
            View.DesNameEnemy.text = "";

            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    {
                        //关卡星星
                        foreach (var sItem in View.StageStar)
                        {
                            // All stars are hidden before the earned ones are lit again, so a boss
                            // with fewer wins doesn't inherit stars from a previous one.
                            sItem.SetActiveWhenNeeded(false);
                        }

                        var starCount = GameGloble.Role.GetWinCount(GameGloble.Role.CurBossId);
                        // Wins are capped at the stage's maximum star count. With 5 wins and a
                        // maximum of 3, three stars show.
                        starCount = Mathf.Min(GameGloble.Data.GetGame().MaxBossStageCount, starCount);
                        for (int i = 0; i < starCount; i++)
                        {
                            View.StageStar[i].SetActiveWhenNeeded(true);
                        }

                        //BOSS基本信息
                        var msg = GameGloble.TavernConfigs.FirstOrDefault(p => p.GuidId == GameGloble.Role.CurBossId);
                        if (msg != null)
                        {
                            var bossType = FightHelp.GetBossName(msg.ImageId);
                            var bossName = $"{bossType}";
                            View.DesNameEnemy.text = bossName;

                            ResMgr.Intance.SetSprite(View.IconEnemy, msg.ImageId);
                        }
                    }
                    break;
                case GameMode.Pvp:
                    {
                        var opponentInfo = ArenaViewMgr.Instance.CurOpponent;
                        string roleName2 = !string.IsNullOrEmpty(opponentInfo.NickName) ? opponentInfo.NickName : $"ID:{opponentInfo.UserId}";
                        View.DesNameEnemy.text = roleName2;

                        ResMgr.Intance.SetSprite(View.IconEnemy, opponentInfo.Icon);
                    }
                    break;
                case GameMode.Adventrue:
                    {
                        // Adventure stages always show every star.
                        foreach (var sItem in View.StageStar)
                        {
                            sItem.SetActiveWhenNeeded(true);
                        }

                        var config = FightHelp.GetChapterStageConfig();
                        View.DesNameEnemy.text = FightHelp.GetBossName(config.ImageId);
                        ResMgr.Intance.SetSprite(View.IconEnemy, config.ImageId);
                    }
                    break;
            }
        }

        /// <summary>
        /// 更新关卡信息
        /// </summary>
        private void UpdateStageInfo()
        {
            foreach (var fightRewardItem in View.RewardItems)
            {
                fightRewardItem.Clear();
                // Alpha 0 keeps slots invisible until DoRewardsItemAni or DoPvpRewardsItemAni
                // fades them in.
                fightRewardItem.CanvasGroup.alpha = 0f;
            }
            foreach (var fightRewardItem in View.RewardLostItems)
            {
                fightRewardItem.Clear();
                fightRewardItem.CanvasGroup.alpha = 0f;
            }

            View.DesWinScoreTip.gameObject.SetActiveWhenNeeded(false);
            View.DesWinScore.text = "";

            View.DesLostScoreTip.gameObject.SetActiveWhenNeeded(false);
            View.DesLostScore.text = "";

            var roleExperience = 0;
            var honor = 0;
            var rewardString = "";
            var rewardString2 = "";

            // Hidden by default and shown only for Normal stages; Open also sets it from the boss
            // id.
            View.BtnAds.SetActiveWhenNeeded(false);
            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    {
                        View.BtnAds.SetActiveWhenNeeded(true);

                        // Stored in the field so the coin/exp count and the ad bonus read the same
                        // stage.
                        _curStageDefine = FightHelp.GetStageConfig();
                        roleExperience = _curStageDefine.ExpRole;

                        honor = _curStageDefine.Honor;
                        rewardString = _curStageDefine.Rewards;
                        //展示首通奖励
                        if (!string.IsNullOrEmpty(_curStageDefine.FirstWinRewards))
                        {
                            // First-clear rewards are appended with a ';' separator, so both lists
                            // show together in the same slots.
                            rewardString = $"{rewardString};{_curStageDefine.FirstWinRewards}";//通关奖励+首通奖励
                        }
                    }
                    break;
                case GameMode.Pvp:
                    // Captured here, before the score animation runs, so the animation can show
                    // how much the score changed.
                    OldArenaScore = GameGloble.Role.ArenaScore;
                    rewardString = GameGloble.Data.GetGame().ArenaWinGetCoin;
                    rewardString2 = GameGloble.Data.GetGame().ArenaLostGetCoin;
                    break;
                case GameMode.Adventrue:
                    var chapterStageConfig = FightHelp.GetChapterStageConfig();
                    roleExperience = chapterStageConfig.ExpRole;
                    honor = chapterStageConfig.Honor;
                    rewardString = chapterStageConfig.Rewards;
                    break;
            }

            // Role exp and honor are shown as "+N". Honor stays hidden until the exp count
            // finishes in DoTextExpCoinAni.
            View.DesExpRole.text = $"+{roleExperience}";
            View.DesHonor.text = $"+{honor}";
            View.DesHonor.gameObject.SetActiveWhenNeeded(false);

            View.DesCoin.text = "";
            View.DesExp.text = "";

            //奖励物品信息
            var rewardInfo = FightHelp.GetRewardInfo(rewardString);
            // Fills one slot per parsed reward and scales each icon to 80 through
            // GameHelp.FormatSize.
            ViewHelper.RefreshList(View.RewardItems, rewardInfo, (item, info) =>
            {
                item.DesName.text = info.Name;
                item.DesCount.text = info.CountStr;
                ResMgr.Intance.SetSprite(item.ImageIcon, info.ImageId);
                GameHelp.FormatSize(item.ImageIcon,80);
            });

            // Only the arena shows the second reward list, for the losing outcome.
            if(GameGloble.CurGameMode == GameMode.Pvp)
            {
                //奖励物品信息2
                var rewardInfo2 = FightHelp.GetRewardInfo(rewardString2);
                ViewHelper.RefreshList(View.RewardLostItems, rewardInfo2, (item, info) =>
                {
                    item.DesName.text = info.Name;
                    item.DesCount.text = info.CountStr;
                    ResMgr.Intance.SetSprite(item.ImageIcon, info.ImageId);
                    GameHelp.FormatSize(item.ImageIcon, 80);
                });
            }
        }

        //更新英雄信息
        private void UpdateHeroInfo()
        {
            //重置界面
            foreach (var winItem in View.FightWinItems)
            {
                winItem.Clear();
                // Every slot is cleared and deactivated first, so only heroes filled below appear
                // and DoHeroExpAni skips the rest.
                winItem.gameObject.SetActive(false);
            }

            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    var heroMgr = new List<FightHeroMgr>();
                    // Surviving heroes come first and fallen ones after, which fixes the slot
                    // order.
                    heroMgr.AddRange(FightMainMgr.Instance.TeamPlayers.ToList());
                    heroMgr.AddRange(FightMainMgr.Instance.TeamPlayersDie);
                    var heroShow = -1;
                    foreach (var info in heroMgr)
                    {
                        var formatData = info.Data;
                        // Temporarily recruited heroes get no slot, and they don't advance
                        // heroShow, so the remaining heroes stay packed from the first slot.
                        if (GameGloble.Role.Hero.Find(p => p.GuidId == formatData.GuidId).GetRecruitState() == RecruitType.Temporary)
                            continue;

                        heroShow++;
                        var heroData = info.FightHeroData;
                        var tempHeroData = info.Data;
                        // The exp bar reads the role's stored hero by _id, so it shows that hero's
                        // saved exp and level, not the fight copy.
                        var heroData2 = GameGloble.Role.Hero.Find(p => p._id == tempHeroData._id);
                        var fightWinItem = View.FightWinItems[heroShow];

                        fightWinItem.HeroId = heroData.Config.GuidId;
                        // The level from the fight's config is kept as the level before the battle
                        // for the later level-up comparison.
                        fightWinItem.HeroLv = heroData.Config.Data.Lv;

                        //经验
                        if (heroData2.Lv == GameGloble.Data.GetGame().MaxHeroLv)
                        {
                            fightWinItem.Slider.maxValue = 1;
                            fightWinItem.Slider.value = 1;
                        }
                        else
                        {
                            var experience = heroData2.CurExp;
                            var levelupExp = GameGloble.Data.HeroExp[heroData2.Lv].HeroLvupNeedExp;
                            fightWinItem.Slider.maxValue = levelupExp;
                            fightWinItem.Slider.value = experience;
                        }


                        fightWinItem.DesLv.text = "Lv." + heroData2.Lv;
                        fightWinItem.DesLv.color = Color.white;
                        fightWinItem.DesLv.transform.localScale = Vector3.one;

                        // Losses are starting units minus remaining ones. With StartCount 5: Count
                        // 5 gives 0 (no loss, cyan); Count 0 gives 5 (all lost, red text, grey
                        // icon); Count 3 gives 2 (white).
                        var dieAmount = heroData.StartCount - heroData.Count;
                        if (dieAmount == 0)
                        {
                            fightWinItem.DesDie.text = "<color=cyan>无损</color>";
                            fightWinItem.ImageIcon.color = Color.white;
                        }
                        else if (dieAmount == heroData.StartCount)
                        {
                            fightWinItem.DesDie.text = $"<color=red>全灭:{dieAmount}</color>";
                            fightWinItem.ImageIcon.color = Color.gray;
                        }
                        else
                        {
                            fightWinItem.DesDie.text = $"<color=white>阵亡:{dieAmount}</color>";
                            fightWinItem.ImageIcon.color = Color.white;
                        }

                        ResMgr.Intance.SetSprite(fightWinItem.ImageIcon, heroData2.ImageId);
                        fightWinItem.gameObject.SetActiveWhenNeeded(true);
                    }

                    break;
                case GameMode.Adventrue:
                    // Adventure slots come straight from the adventure role's heroes, with no
                    // filtering, in list order.
                    List<AdventureHeroMgr> heros = AdventureViewMgr.Instance.CurAdRole.AdventureHeros;
                    var showIndex = -1;
                    foreach (var height in heros)
                    {
                        showIndex++;
                        var formatData = height.Data;
                        var fightWinItem = View.FightWinItems[showIndex];

                        fightWinItem.HeroId = height.Config.GuidId;
                        fightWinItem.HeroLv = formatData.Lv;

                        //经验
                        {
                            var experience = formatData.CurExp;
                            var levelupExp = GameGloble.Data.HeroExp[formatData.Lv].HeroLvupNeedExp;
                            fightWinItem.Slider.maxValue = levelupExp;
                            fightWinItem.Slider.value = experience;
                        }

                        fightWinItem.DesLv.text = "Lv." + formatData.Lv;
                        fightWinItem.DesLv.color = Color.white;
                        fightWinItem.DesLv.transform.localScale = Vector3.one;

                        // Adventure heroes carry their loss count directly, and it is classified
                        // by the same three cases as Normal.
                        var dieAmount = height.DieCount;
                        if (dieAmount == 0)
                        {
                            fightWinItem.DesDie.text = "<color=cyan>无损</color>";
                            fightWinItem.ImageIcon.color = Color.white;
                        }
                        else if (dieAmount == height.StartCount)
                        {
                            fightWinItem.DesDie.text = $"<color=red>全灭:{dieAmount}</color>";
                            fightWinItem.ImageIcon.color = Color.gray;
                        }
                        else
                        {
                            fightWinItem.DesDie.text = $"<color=white>阵亡:{dieAmount}</color>";
                            fightWinItem.ImageIcon.color = Color.white;
                        }

                        ResMgr.Intance.SetSprite(fightWinItem.ImageIcon, formatData.ImageId);
                        fightWinItem.gameObject.SetActiveWhenNeeded(true);

                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the win panel and starts the timed reveal on the view's GameObject.
        /// </summary>
        public void DoWinInfoAni()
        {
            View.ObjWinPanel.SetActive(true);
            View.ObjLostPanel.SetActive(false);
            GameMgr.CoroutineMgr.Run(View.gameObject, DoAllAnimation());
        }

        /// <summary>
        /// Shows the lose panel. Only the arena has a lose animation; other modes just switch
        /// panels.
        /// </summary>
        public void DoLostInfoAni()
        {
            View.ObjWinPanel.SetActive(false);
            View.ObjLostPanel.SetActive(true);
            if (GameGloble.CurGameMode == GameMode.Pvp)
            {
                GameMgr.CoroutineMgr.Run(View.gameObject, DoLostAnimation());
            }
        }

        /// <summary>
        /// Reveal timeline. The star appears at 0.8 s, rewards start at 1.02 s, and coin, exp,
        /// score and hero bars count for 2 s from 1.32 s. Treasures start dropping at 1.92 s while
        /// the counts are still running.
        /// </summary>
        IEnumerator DoAllAnimation()
        {
            yield return new WaitForSeconds(0.8f);
            //1.星星
            DoStarAni();

            yield return new WaitForSeconds(0.22f);
            //2.奖励物品
            DoRewardsItemAni();

            yield return new WaitForSeconds(0.3f);
            var expDurationTime = 2f;
            //飞出金币经验信息
            AudioController.Play("record_count");
            DoTextExpCoinAni(expDurationTime);

            //3.英雄经验
            DoHeroExpAni(expDurationTime);
            //4.战利品
            yield return new WaitForSeconds(0.6f);
            DoTreasureAni();
        }

        /// <summary>
        /// Arena loss timeline. Loss rewards fade in after 1 s, then the score counts up from 0.3 s
        /// later.
        /// </summary>
        IEnumerator DoLostAnimation()
        {
            yield return new WaitForSeconds(1f);
            //积分奖励物品
            DoPvpRewardsItemAni();
            yield return new WaitForSeconds(0.3f);

            // The gain shown is at least ArenaLostCountScore. For example, with the old score
            // 1000, the current score 1000 and a minimum of 10, it counts to 10.
            var score = GameGloble.Role.ArenaScore - OldArenaScore;
            if (score < GameGloble.Data.GetGame().ArenaLostCountScore)
                score = GameGloble.Data.GetGame().ArenaLostCountScore;
            View.DesLostScoreTip.gameObject.GetComponent<Text>().text = "获得积分:";
            View.DesLostScoreTip.gameObject.SetActiveWhenNeeded(true);
            PanelAnimationMgr.DoPuch(View.DesLostScore.gameObject, 1.6f, 0.6f);

            LeanTween.value(View.DesLostScore.gameObject, f =>
            {
                int fInt = (int)f;
                View.DesLostScore.text = $"{fInt}";
            }, 0f, score, 2f);
        }

        /// <summary>
        /// Punches the star for the win just earned, only in Normal mode outside an adventure.
        /// </summary>
        private void DoStarAni()
        {
            if (GameGloble.CurGameMode != GameMode.Normal)
                return;
            if (AdventureViewMgr.Instance.IsInAdventure)//如果是不大陆播放动画，避免回到阵容界面出现音乐问题
                return;

            var starIndex = GameGloble.Role.CurWinCount;
            // Wins beyond the star count get no new star.
            if (starIndex > GameGloble.Data.GetGame().MaxBossStageCount)
                return;

            // CurWinCount is a count, so its star is one index lower. Two wins punch StageStar[1].
            var star = View.StageStar[starIndex - 1];
            star.SetActiveWhenNeeded(true);
            PanelAnimationMgr.DoPuch(star, 3f, 1f);
        }

        /// <summary>
        /// Counts the coin and exp labels up from 0 over the given time, plus a score label in
        /// Normal (stage score) and Pvp (arena gain). Honor pops in when the exp count ends. Any
        /// other mode throws.
        /// </summary>
        private void DoTextExpCoinAni(float expDurationTime)
        {
            //打印奖励值
            var lastCoin = 0;
            var lastExp = 0;

            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    if (_curStageDefine != null)
                    {
                        lastCoin = _curStageDefine.Coin;
                        lastExp = _curStageDefine.Exp;
                    }


                    //打印评分
                    var stageScore = FightMainMgr.Instance.StageScore;
                    // A zero stage score shows no score label.
                    if (stageScore > 0)
                    {
                        //第一次结算，增加评分提示
                        if (GameGloble.Role.WinBossCount.Count <= 2)
                        {
                            TipsViewMgr.Instance.SetHandPointPos(View.DesWinScoreTip.transform.position);
                        }

                        View.DesWinScoreTip.gameObject.GetComponent<Text>().text = "通关评分:";
                        View.DesWinScoreTip.gameObject.SetActiveWhenNeeded(true);
                        PanelAnimationMgr.DoPuch(View.DesWinScore.gameObject, 1.6f, 0.6f);

                        LeanTween.value(View.DesWinScore.gameObject, f =>
                        {
                            int fInt = (int)f;
                            View.DesWinScore.text = $"{fInt}";
                        }, 0f, stageScore, expDurationTime);
                    }

                    break;
                case GameMode.Pvp:
                    var score = GameGloble.Role.ArenaScore - OldArenaScore;
                    // As on the lose screen, the arena gain is raised to at least
                    // ArenaWinCountScore.
                    if (score < GameGloble.Data.GetGame().ArenaWinCountScore)
                        score = GameGloble.Data.GetGame().ArenaWinCountScore;
                    View.DesWinScoreTip.gameObject.GetComponent<Text>().text = "获得积分:";
                    View.DesWinScoreTip.gameObject.SetActiveWhenNeeded(true);
                    PanelAnimationMgr.DoPuch(View.DesWinScore.gameObject, 1.6f, 0.6f);

                    LeanTween.value(View.DesWinScore.gameObject, f =>
                    {
                        int fInt = (int)f;
                        View.DesWinScore.text = $"{fInt}";
                    }, 0f, score, expDurationTime);
                    break;
                case GameMode.Adventrue:
                    var chapterStageConfig = FightHelp.GetChapterStageConfig();
                    lastCoin = chapterStageConfig.Coin;
                    lastExp = chapterStageConfig.Exp;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            View.DesCoin.text = "";
            View.DesExp.text = "";

            LeanTween.value(View.DesCoin.gameObject, f =>
            {
                int fInt = (int)f;
                View.DesCoin.text = $"+{fInt}";
            }, 0f, lastCoin, expDurationTime);

            //角色经验
            LeanTween.value(View.DesExp.gameObject, f =>
            {
                int fInt = (int)f;
                View.DesExp.text = $"+{fInt}";

            }, 0f, lastExp, expDurationTime).setOnComplete(() =>
            {
                View.DesHonor.gameObject.SetActiveWhenNeeded(true);
                PanelAnimationMgr.DoPuch(View.DesHonor.gameObject, 1.4f, 0.6f);
            });
        }

        /// <summary>
        /// Fades in the filled reward slots one after another, 0.2 s apart, each over 0.4 s. The
        /// third filled slot starts at 0.4 s.
        /// </summary>
        private void DoRewardsItemAni()
        {
            var itemCount = -1;
            // Slots with empty names were not filled by UpdateStageInfo and stay at alpha 0.
            foreach (var item in View.RewardItems.Where(p => !string.IsNullOrEmpty(p.DesName.text)))
            {
                itemCount++;
                // A per-iteration copy, because itemCount keeps changing after the delayed call is
                // scheduled.
                var itemCount2 = itemCount;
                LeanTween.delayedCall(item.gameObject, 0.2f * itemCount2, () =>
                  {
                      LeanTween.value(item.gameObject, f =>
                      {
                          item.CanvasGroup.alpha = f;
                      }, 0f, 1f, 0.4f);
                  });
            }
        }

        /// <summary>
        /// Same staggered fade as DoRewardsItemAni, applied to the arena loss reward slots.
        /// </summary>
        private void DoPvpRewardsItemAni()
        {
            var itemCount = -1;
            foreach (var item in View.RewardLostItems.Where(p => !string.IsNullOrEmpty(p.DesName.text)))
            {
                itemCount++;
                var itemCount2 = itemCount;
                LeanTween.delayedCall(item.gameObject, 0.2f * itemCount2, () =>
                {
                    LeanTween.value(item.gameObject, f =>
                    {
                        item.CanvasGroup.alpha = f;
                    }, 0f, 1f, 0.4f);
                });
            }
        }

        private void DoRoleExpAni(float expDurationTime)
        {
            var sorceRoleLv = int.Parse(View.DesRoleLv.text.Substring(3));
            var curRoleLv = GameGloble.Role.Lv;
            var targetExp = GameGloble.Role.RoleExp;

            if (curRoleLv > sorceRoleLv)
            {
                var maxValue = View.SliderExp.maxValue;
                var sourceValue = View.SliderExp.value;
                var ff1 = maxValue - sourceValue;
                var ff2 = targetExp + ff1;
                var toFullTime = ff1 / ff2;

                View.SliderExp.DOValue(maxValue, toFullTime).OnComplete(() =>
                {
                    //达到满级，暂停，等待后续动画执行完
                    AudioController.Play("lvup");
                    View.FxRoleLvup.Play(true);
                    View.ObjRoleLvipTip.SetActiveWhenNeeded(true);
                    View.DesRoleLv.text = $"Lv.{curRoleLv}";
                    View.DesRoleLv.color = Color.green;
                    View.DesRoleLv.transform.DOScale(Vector3.one * 1.2f, 0.4f).SetEase(Ease.OutBack);

                    //置0
                    View.SliderExp.value = 0f;

                    //获取下个等级值
                    var levelupExp = GameGloble.Data.PlayerExp[curRoleLv].PlayerLvupNeedExp;
                    View.SliderExp.maxValue = levelupExp;

                    //播放新进度
                    View.SliderExp.DOValue(targetExp, expDurationTime - toFullTime);

                    //获得等级宝箱
                    TipsViewMgr.Instance.ShowGetRewards("TreasureJade", $"<color=#00ffffff>获得等级宝箱</color>", "1");
                    AudioController.Play("openTreasure");
                });
            }
            else
            {
                View.SliderExp.DOValue(targetExp, expDurationTime);
            }
        }

        /// <summary>
        /// Animates each filled hero slot's exp bar toward the hero's current exp. If the level
        /// rose since UpdateHeroInfo, the bar fills to max, shows the level-up effects, resets to 0
        /// and fills to the new exp.
        /// </summary>
        private void DoHeroExpAni(float expDurationTime)
        {
            foreach (var winer in View.FightWinItems)
            {
                //有角色
                if (winer.gameObject.activeSelf && !string.IsNullOrEmpty(winer.HeroId))
                {
                    // HeroLv was stored in UpdateHeroInfo, so it is the level before the battle's
                    // exp was applied.
                    var sourceHeroLv = winer.HeroLv;

                    var heroData = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == winer.HeroId);
                    // A slot whose hero id is not found is logged and left unanimated.
                    if (heroData == null)
                    {
                        Debug.LogError($"战斗结算显示英雄经验找不到Id:{winer.HeroId}");
                    }
                    else
                    {
                        var curHeroLv = heroData.Lv;
                        var targetHeroExp = heroData.CurExp;
                        if (curHeroLv > sourceHeroLv)
                        {
                            var maxValue = winer.Slider.maxValue;
                            var sourceValue = winer.Slider.value;
                            var ff1 = maxValue - sourceValue;
                            var ff2 = targetHeroExp + ff1;
                            // The share of the total travel spent filling the old bar, used
                            // directly as seconds. For example, max 100, value 70, target 20: ff1
                            // 30, ff2 50, 0.6 s to fill, then 1.4 s (of 2 s) from 0 to 20.
                            var toFullTime = ff1 / ff2;

                            winer.Slider.DOValue(maxValue, toFullTime).OnComplete(() =>
                            {
                                //达到满级，暂停，等待后续动画执行完
                                AudioController.Play("lvup");
                                winer.FxLvup.Play(true);
                                winer.DesLv.text = $"Lv.{curHeroLv}";
                                winer.DesLv.color = Color.green;
                                winer.DesLv.transform.DOScale(Vector3.one * 1.2f, 0.4f).SetEase(Ease.OutBack);
                                winer.ObjLuvp.SetActiveWhenNeeded(true);

                                //置0
                                winer.Slider.value = 0f;

                                //获取下个等级值
                                var levelupExp = GameGloble.Data.HeroExp[curHeroLv].HeroLvupNeedExp;
                                winer.Slider.maxValue = levelupExp;

                                //播放新进度
                                winer.Slider.DOValue(targetHeroExp, expDurationTime - toFullTime);

                                //提示技能提升,天赋提升
                                var heroId = winer.HeroId;
                                // Both checks compare the hero's skill and talent index now with
                                // the index at its level before the battle.
                                var skillLvup = CheckSkillLvup(heroId, sourceHeroLv);
                                var talentLvup = CheckTalentLvup(heroId, sourceHeroLv);
                                if (skillLvup)
                                {
                                    winer.DesTip.text = "技能提升";
                                    winer.DesTip.color = Color.cyan;
                                    winer.DesTip.gameObject.SetActiveWhenNeeded(true);
                                }
                                // Checked after the skill tip, so when both rise the talent text
                                // and colour replace the skill text.
                                if (talentLvup)
                                {
                                    winer.DesTip.text = "天赋提升";
                                    winer.DesTip.color = Color.yellow;
                                    winer.DesTip.gameObject.SetActiveWhenNeeded(true);
                                }
                            });
                        }
                        else
                        {
                            winer.Slider.DOValue(targetHeroExp, expDurationTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adventure only. For each treasure in the role's adventure results, fills the next
        /// treasure slot with a coloured name and icons. It then drops them in 0.34 s apart: fade
        /// in, icon falls, particles and sound play, and the name pops up.
        /// </summary>
        private void DoTreasureAni()
        {
            if (GameGloble.CurGameMode != GameMode.Adventrue)
                return;
            var list = AdventureViewMgr.Instance.CurAdRole.AdRoleData.GetTreasureInfo();
            if (list.Count == 0)
                return;

            var itemCount = -1;
            foreach (var data in list)
            {
                var treasureFree = GameGloble.TreasureFreeConfigs.FirstOrDefault(p => p.GuidId == data.TreasuerId);
                // Entries with no matching treasure config are logged and skipped without using a
                // slot, so later treasures move up.
                if (treasureFree == null)
                {
                    Debug.LogError($"配置了不存在的宝箱奖励:{data.Name}->{data.TargetTitleId}");
                    continue;
                }
                itemCount++;
                var item = View.TreasureItems[itemCount];
                var name = data.Name;
                // Perfect, dragon treasure, title and blessing names get distinct colours, titles
                // are wrapped in 『』, and unknown types throw.
                switch (data.Type)
                {
                    case WinTreasureType.Finish:
                        name = $"{name}";
                        break;
                    case WinTreasureType.GetTreasure:
                        name = $"{name}";
                        break;
                    case WinTreasureType.Perfect:
                        name = $"<color=cyan>{name}</color>";
                        break;
                    case WinTreasureType.DragonTreasure:
                        name = $"<color=orange>{name}</color>";
                        break;
                    case WinTreasureType.Title:
                        name = $"<color=yellow>『{name}』</color>";
                        break;
                    case WinTreasureType.GodBless:
                        name = $"<color=lime>{name}</color>";
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                item.DesName.text = name;
                ResMgr.Intance.SetSprite(item.ImageIcon, treasureFree.ImageId);
                ResMgr.Intance.SetSprite(item.ImageIcon2, treasureFree.ImageId2);
                // The icon starts 36 units above its rest position and falls to y 0 after the slot
                // fades in.
                item.ImageIcon.transform.localPosition = new Vector3(2f, 36f, 0f);

                // Slot, icon and name start hidden and are revealed only by the chained tweens
                // below.
                item.CanvasGroup.alpha = 0f;
                item.ImageIcon.GetComponent<CanvasGroup>().alpha = 0f;
                item.DesName.gameObject.SetActiveWhenNeeded(false);
                var itemCount2 = itemCount;
                LeanTween.delayedCall(item.gameObject, 0.34f * itemCount2, () =>
                  {
                      item.gameObject.SetActiveWhenNeeded(true);
                      LeanTween.value(item.gameObject, f =>
                      {
                          item.CanvasGroup.alpha = f;

                      }, 0f, 1f, 0.3f).setOnComplete(() =>
                      {
                          item.ImageIcon.GetComponent<CanvasGroup>().DOFade(1f, 0.3f);
                          item.ImageIcon.transform.DOLocalMoveY(0, 0.3f).OnComplete(() =>
                          {
                              item.ParticleSystem.Play(true);
                              AudioController.Play("treasureDrop", 0.3f);

                              item.DesName.gameObject.SetActiveWhenNeeded(true);
                              PanelAnimationMgr.DoPuch(item.DesName.gameObject, 1.4f, 0.6f);


                          });
                      });

                  });
            }
        }

        /// <summary>
        /// Resets the close guard for this opening and shows the ad button unless the current boss
        /// id is "tutorialMan". If this runs after UpdateStageInfo, its choice replaces the one
        /// made there.
        /// </summary>
        public override void Open()
        {
            base.Open();
            AudioController.Stop("open_window");
            HasEsc = false;

            //广告
            var bossId = GameGloble.Role.CurBossId;
            View.BtnAds.gameObject.SetActiveWhenNeeded(bossId != "tutorialMan");
        }

        /// <summary>
        /// The base close and hand-pointer removal run on every call, but the navigation only runs
        /// the first time after Open. Calling it twice goes back to the previous screen once.
        /// </summary>
        public override void Close(GameObject go)
        {
            TipsViewMgr.Instance.HideHandPoint();
            base.Close(go);
            if (HasEsc)
                return;
            HasEsc = true;

            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    EscFightToMapSelect();
                    break;
                case GameMode.Pvp:
                    EscFightToArena();
                    break;
                case GameMode.Adventrue:
                    EscFightToStoryView();
                    break;
                default:
                    // Only the three known modes can navigate back; anything else throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Fades the screen to black over 0.8 s, and while it is dark tears down the fight scene
        /// and opens the arena. The fade back out is scheduled on its own 1.4 s timer, leaving a
        /// 0.6 s gap after the fade-in ends.
        /// </summary>
        public void EscFightToArena()
        {
            AudioController.StopAll(0.6f);
            AudioController.PlayMusic("bgm_main");
            View.BtnBack.SetActive(false);
            ScreenFadeMgr.Instance.FadeIn(0.8f, () =>
            {
                View.gameObject.SetActiveWhenNeeded(false);

                //战斗背景改变

                //适应移动视角

                var obj = U3dFightMgr.Instance.ObjFightSceneBg;
                // Resets the battle background to the scale and position the other screens use.
                obj.transform.localScale = Vector3.one * 0.62f;
                obj.transform.localPosition = new Vector3(0f, 0f);

                U3dFightMgr.Instance.ObjScene.SetActive(false);
                U3dFightMgr.Instance.ObjFightSceneBg.SetActiveWhenNeeded(false);
                FightMainMgr.Instance.ReSetDayNightEffect();

                // Fight data is cleared after the scene objects are hidden and before the arena is
                // opened and refreshed.
                FightMainMgr.Instance.ClearFightData();
                ArenaViewMgr.Instance.Open();
                ArenaViewMgr.Instance.Refresh();
            });

            LeanTween.delayedCall(1.4f, () =>
            {
                ScreenFadeMgr.Instance.FadeOut(0.6f);
            });
        }

        /// <summary>
        /// Same fade and teardown as the arena return, but it reopens the map select. If a new boss
        /// has unlocked, it switches the role's current boss and loads that scene.
        /// </summary>
        public void EscFightToMapSelect()
        {
            AudioController.StopAll(0.6f);
            AudioController.PlayMusic("bgm_main");
            View.BtnBack.SetActive(false);
            ScreenFadeMgr.Instance.FadeIn(0.8f, () =>
            {
                View.gameObject.SetActiveWhenNeeded(false);

                //战斗背景改变

                //适应移动视角

                var obj = U3dFightMgr.Instance.ObjFightSceneBg;
                obj.transform.localScale = Vector3.one * 0.62f;
                obj.transform.localPosition = new Vector3(0f, 0f);

                U3dFightMgr.Instance.ObjScene.SetActive(false);
                FightMainMgr.Instance.ReSetDayNightEffect();

                FightMainMgr.Instance.ClearFightData();
                MapSelectViewMgr.Instance.RefreshMapInfoE();
                MapSelectViewMgr.Instance.RefreshEnemyBossInfo();
                MapSelectViewMgr.Instance.RefreshPlayerInfo();
                MapSelectViewMgr.Instance.Open();

                var tempBossId = TavernViewMgr.Instance.GetNewOpenBossBossId();
                // Refreshes and opening happen first, with the old boss. A newly opened boss then
                // replaces it and its scene is loaded.
                if (tempBossId != GameGloble.Role.CurBossId)
                {
                    GameGloble.Role.CurBossId = tempBossId;
                    MapSelectViewMgr.Instance.LoadCurScene();
                }
            });

            LeanTween.delayedCall(1.4f, () =>
            {
                // Once the screen is visible again, it announces the arena and story modes if
                // their unlocking boss has been beaten three or more times.
                ScreenFadeMgr.Instance.FadeOut(0.6f, () =>
                 {
                     //竞技场功能开启
                     var sourceWinCount = GameGloble.Data.GetGame().OpenArenaMode;
                     if (GameGloble.Role.WinBossCount.ContainsKey(sourceWinCount) && GameGloble.Role.WinBossCount[sourceWinCount] >= 3)
                     {
                         // A per-user PlayerPrefs flag makes each unlock announcement appear only
                         // once per user.
                         var key = $"{GameGloble.Role.UserID}-openArenaMode";
                         if (!PlayerPrefs.HasKey(key))
                         {
                             PlayerPrefs.SetInt(key, 1);
                             TipsViewMgr.Instance.ShowFloatTips("<color=yellow>竞技场</color>功能开启", 2.4f);
                             AudioController.Play("随机事件");
                         }
                     }

                     //剧情模式开启
                     var sourceWinCountStory = GameGloble.Data.GetGame().OpenStoryMode;
                     if (GameGloble.Role.WinBossCount.ContainsKey(sourceWinCountStory) && GameGloble.Role.WinBossCount[sourceWinCountStory] >= 3)
                     {
                         var key = $"{GameGloble.Role.UserID}-openStoryMode";
                         if (!PlayerPrefs.HasKey(key))
                         {
                             PlayerPrefs.SetInt(key, 1);
                             TipsViewMgr.Instance.ShowFloatTips("<color=yellow>剧情模式</color>功能开启", 2.4f);
                             AudioController.Play("随机事件");
                         }
                     }
                 });
            });
        }

        /// <summary>
        /// Adventure returns are handed to AdventureViewMgr after stopping audio and hiding the
        /// back button; no fade is done here.
        /// </summary>
        public void EscFightToStoryView()
        {
            AudioController.StopAll(0.6f);
            View.BtnBack.SetActive(false);
            AdventureViewMgr.Instance.EscToStoryView(); 
        }

        /// <summary>
        /// True when the hero's current skill index is higher than the index it had at the given
        /// level. HeroDefine is built from the role's stored hero with that GuidId.
        /// </summary>
        public bool CheckSkillLvup(string souceHeroId, int souceHeroLv)
        {
            var source = new HeroDefine(GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == souceHeroId));
            if (source.CurSkillIndex > source.GetCurSkillIndex(souceHeroLv))
                return true;
            return false;
        }

        /// <summary>
        /// Same test as CheckSkillLvup, applied to the talent index.
        /// </summary>
        public bool CheckTalentLvup(string souceHeroId, int souceHeroLv)
        {
            var source = new HeroDefine(GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == souceHeroId));
            if (source.CurTalentIndex > source.GetCurTalentIndex(souceHeroLv))
                return true;
            return false;
        }

        /// <summary>
        /// Closes the screen with no sender, then runs the callback if there is one. The callback
        /// runs even when Close skips navigation because the screen was already closed.
        /// </summary>
        public void CloesOnCallBack(Action callback)
        {
            Close(null);
            if (callback != null)
                callback();
        }
    }
}
