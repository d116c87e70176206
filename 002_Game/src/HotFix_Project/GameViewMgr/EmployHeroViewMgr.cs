/*
 * Runs a popup that offers one neutral hero either for permanent purchase with diamonds or for a
 * temporary hire paid in coins plus one kind of goods. UpdateInfo must run before any button is
 * pressed, because it stores the hero definition in CurConfig and the buy, hire and recruit
 * handlers all read that field. UpdateInfo also checks the role's hero list to see whether the
 * hero is already owned permanently, and if so it swaps the hire button for a recruit button.
 * Buying and hiring send the same request type, differing only in RecruitType (0 to buy, 1 to
 * hire). On success each posts "NeutralHeroListUpdate", closes the popup and shows a floating tip;
 * recruiting is passed on to the castle view manager.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GameWebApi.Core;
using TMPro;
using Game.Model;
using HotFix_Project.Model;
using Object = UnityEngine.Object;
using Game.Respone;
using Game.Request;
using HotFix_Project.Network;

namespace HotFix_Project.GameViewMgr
{
    public class EmployHeroViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Set only by Init; each Init call replaces the previous instance.
        /// </summary>
        public static EmployHeroViewMgr Instance;

        public EmployHeroView View;

        /// <summary>
        /// Null until UpdateInfo runs, and every click handler dereferences it, so the popup must
        /// not be usable before UpdateInfo.
        /// </summary>
        public HeroDefine CurConfig;

        public static void Init(EmployHeroView view)
        {
            Instance = new EmployHeroViewMgr(view);
        }

        public EmployHeroViewMgr(EmployHeroView view)
        {
            View = view;
            BaseView = view;

            // Clicking the dimmed background closes the popup just as the buttons' success paths
            // do.
            EventTriggerListener.Get(View.MaskBg.gameObject).onClick = Close;
            EventTriggerListener.Get(View.BtnBuy).onClick = BuyHero; // 购买
            EventTriggerListener.Get(View.BtnEmploy).onClick = EmployHero;
            EventTriggerListener.Get(this.View.BtnRecruit).onClick = RecruitHero;
        }

        /// <summary>
        /// Performs no cost or ownership check of its own; it plays a tap sound and passes the
        /// current hero's id to the castle view manager.
        /// </summary>
        private void RecruitHero(GameObject obj)
        {
            AudioController.Play("tap_button");
            var employHeroId = CurConfig.GuidId;
            CastleViewMgr_NoQueue.Instance.RecruitHero(employHeroId);
        }
        
        // 雇佣与招募说明
        public static readonly string EmployInfo = "英雄会在第二天凌晨自动离队.\n等级与玩家拥有英雄最高等级一致.\n仅能用于普通关卡,不能装备武器和铭文.";
        /// <summary>
        /// BuyInfo and EmployInfo describe a hero not yet owned permanently; LvupStarInfo and
        /// RecruitInfo replace them once it is.
        /// </summary>
        public static readonly string BuyInfo = "英雄可以永久使用,并且可以招募,购买的英雄等级与玩家拥有英雄最高等级一致.";
        public static readonly string RecruitInfo = "招募英雄可以增加英雄作战数量.";
        public static readonly string LvupStarInfo = "重复购买英雄可以提升英雄星级.";

        // 刷新生成的英雄信息
        public void UpdateInfo(HeroDefine config)
        {
            CurConfig = config;
            var hero = Game.GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == config.GuidId);
            // A hero that is not owned, or is owned under any recruit state other than Forever,
            // takes the hire path. A permanently owned hero shows the star-upgrade text for buying
            // and offers recruiting instead of hiring.
            if (hero != null && hero.GetRecruitState() == Game.Model.RecruitType.Forever)
            {
                View.DesBuyInfo.text = LvupStarInfo;
                View.DesEmployInfo.text = RecruitInfo;
                this.View.BtnEmploy.gameObject.SetActiveWhenNeeded(false);
                this.View.BtnRecruit.gameObject.SetActiveWhenNeeded(true);
            }
            else
            {
                View.DesBuyInfo.text = BuyInfo;
                View.DesEmployInfo.text = EmployInfo;
                this.View.BtnEmploy.gameObject.SetActiveWhenNeeded(true);
                this.View.BtnRecruit.gameObject.SetActiveWhenNeeded(false);
            }
            
            
            var name = CurConfig.Name;
            var fname = CurConfig.ExName;
            var rare = CurConfig.Rare;

            var spriteName = rare.ToString(); // 资源
            ResMgr.Intance.SetSprite(View.ImageRare, spriteName);
            View.ImageRare.SetNativeSize();

            // Only the first entry of Characters picks the sprite, so the list must hold at least
            // one entry.
            ResMgr.Intance.SetSprite(View.ImageCharacter, CurConfig.Characters[0].ToString());
            View.ImageCharacter.SetNativeSize();

            // 绘制骨骼动画
            var obj = Resources.Load<GameObject>($"HeroRelation/{CurConfig.ImageId}");
            // With no HeroRelation prefab for this ImageId, the skeleton graphic keeps whatever
            // the previous hero left in it.
            if (obj != null)
            {
                // The skin name is cleared before the data asset is swapped, so the new skeleton
                // is not initialised with a skin name that belongs to the previous asset.
                View.HeroGraphic.initialSkinName = "";
                var heroRelation = obj.GetComponent<HeroRelation>();
                View.HeroGraphic.skeletonDataAsset = heroRelation.SkeletonDataAsset;

                // Initialize(true) rebuilds the graphic from the new data asset; the object is
                // hidden for the rebuild and shown again afterwards.
                View.HeroGraphic.gameObject.SetActive(false);
                View.HeroGraphic.Initialize(true);
                View.HeroGraphic.gameObject.SetActive(true);
            }

            View.DesName.text = $"{fname} {name}";;

            // Config values are scaled by 0.01 for the radar chart, e.g. a GraphicAtk of 80
            // becomes 0.8. The order atk, live, move, assist, magic decides which chart axis each
            // value lands on, and the chart's values must have at least five slots.
            float atk = CurConfig.GraphicAtk * 0.01f;
            float live = CurConfig.GraphicLive * 0.01f;
            float move = CurConfig.GraphicMove * 0.01f;
            float assist = CurConfig.GraphicAssist * 0.01f;
            float magic = CurConfig.GraphicMagic * 0.01f;
            List<float> graphics = new List<float>() {atk, live, move, assist, magic};

            for (int i = 0; i < graphics.Count; i++)
            {
                View.TftRadarChart.values[i] = graphics[i];
            }

            // The two coin and goods labels feed the hire path, and the diamond label feeds the
            // buy path.
            View.DesCost1.text = config.RecruitCoin + "";
            View.DesCost2.text = config.GoodsCost + "";
            View.DesCostDiamond.text = config.RecruitDiamond + "";

            // "goods_food" is the fallback for any type the switch does not list, including
            // Diamond, which CheckGoodsEnough does accept as a cost type.
            var goodSpriteName = "goods_food";
            switch (config.GoodsType)
            {
                case GoodsType.Food:
                    goodSpriteName = "goods_food";
                    break;
                case GoodsType.Bone:
                    goodSpriteName = "goods_bone";
                    break;
                case GoodsType.Wood:
                    goodSpriteName = "goods_wood";
                    break;
                case GoodsType.Soul:
                    goodSpriteName = "goods_soul";
                    break;
            }

            ResMgr.Intance.SetSprite(View.ImageSellType2, goodSpriteName);
            View.ImageSellType2.SetNativeSize();
        }

        private void BuyHero(GameObject obj)
        {
            // Only diamonds are checked here. The deduction itself is left to the server request,
            // so nothing is subtracted locally.
            if (Game.GameGloble.Role.Diamond < CurConfig.RecruitDiamond)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("没有足够的钻石", 2.4f);
                return;
            }
            else
            {
                // The star count before the request is kept so the callback can tell a star
                // upgrade apart from a plain purchase; it stays 0 for a hero not yet owned.
                int tempStar = 0;
                var hero = Game.GameGloble.Role.Hero.Find(p => p.GuidId == CurConfig.GuidId);
                if (hero != null)
                {
                    tempStar = hero.Star;
                    // Buying an owned hero raises its star, so a hero already at the game's
                    // HeroMaxStar is refused before any request is sent.
                    if (hero.Star >= Game.GameGloble.Data.GetGame().HeroMaxStar)
                    {
                        AudioController.Play("提示不足");
                        TipsViewMgr.Instance.ShowFloatTips("英雄已经升至最高星级", 2.4f);
                        return;
                    }
                }
                var req = new NeutralHeroRecruitRequest()
                {
                    RecruitHeroId = CurConfig.GuidId,
                    RecruitType = 0,
                };
                // The success callback runs only when the server accepts. The error callback is
                // empty, so on failure the popup stays open with no message.
                NetMgr.NeutralHeroRecruitCmd.Send(req, respone =>
                {
                    GameMgr.NotificationCentre.PostNotification(null,
                        "NeutralHeroListUpdate", null);

                    Close(null);
                    AudioController.Play("buy_treausure");
                    
                    // The hero is looked up again by id after the response, and its star is
                    // compared with tempStar. For example, 2 before and 3 after shows the
                    // star-upgrade tip instead of the purchase tip.
                    var tempHero = Game.GameGloble.Role.Hero.Find(p => p.GuidId == CurConfig.GuidId);
                    if (tempHero.Star > tempStar)
                    {
                        TipsViewMgr.Instance.ShowFloatTips("英雄星级提升", 2.4f);
                        return;
                    }
                    
                    TipsViewMgr.Instance.ShowFloatTips($"已购买英雄", 2.4f);
                }, error => { });
            }
        }

        private void EmployHero(GameObject obj)
        {
            // CheckGoodsEnough shows its own tip on failure, so this handler just returns.
            if (!CheckGoodsEnough())
                return;
            else
            {
                var req = new NeutralHeroRecruitRequest()
                {
                    RecruitHeroId = CurConfig.GuidId,
                    RecruitType = 1
                };
                NetMgr.NeutralHeroRecruitCmd.Send(req, respone =>
                {
                    GameMgr.NotificationCentre.PostNotification(null,
                        "NeutralHeroListUpdate", null);

                    Close(null);
                    AudioController.Play("buy_treausure");
                    // 成功闪光提示
                    TipsViewMgr.Instance.ShowFloatTips($"已雇佣英雄", 2.4f);
                }, respone => { });
            }
        }

        // 判断货物是否足够
        bool CheckGoodsEnough()
        {
            // Coins are checked first, then the stock of CurConfig.GoodsType against GoodsCost;
            // the first shortfall returns false. For example, a RecruitCoin of 500 with 400 coins
            // fails on coins before the goods are looked at. A Diamond shortfall only logs an
            // error with no sound or tip, and a goods type the switch does not list always passes.
            if (Game.GameGloble.Role.Coin < CurConfig.RecruitCoin)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("没有足够的金币", 2.4f);
                return false;
            }

            var val = CurConfig.GoodsCost;
            switch (CurConfig.GoodsType)
            {
                case GoodsType.Diamond:
                    if (Game.GameGloble.Role.Diamond < val)
                    {
                        Debug.LogError("钻石不足");
                        return false;
                    }

                    break;
                case GoodsType.Food:
                {
                    if (Game.GameGloble.Role.Food < val)
                    {
                        AudioController.Play("提示不足");
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的食物", 2.4f);
                        return false;
                    }
                }
                    break;
                case GoodsType.Bone:
                    if (Game.GameGloble.Role.Bone < val)
                    {
                        AudioController.Play("提示不足");
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的骨头", 2.4f);
                        return false;
                    }

                    break;
                case GoodsType.Wood:
                    if (Game.GameGloble.Role.Wood < val)
                    {
                        AudioController.Play("提示不足");
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的灵木", 2.4f);
                        return false;
                    }

                    break;
                case GoodsType.Soul:
                    if (Game.GameGloble.Role.Soul < val)
                    {
                        AudioController.Play("提示不足");
                        TipsViewMgr.Instance.ShowFloatTips("没有足够的灵魂", 2.4f);
                        return false;
                    }

                    break;
            }

            return true;
        }

        public override void Open()
        {
            // Adds nothing to the base behaviour.
            base.Open();
        }
    }
}
