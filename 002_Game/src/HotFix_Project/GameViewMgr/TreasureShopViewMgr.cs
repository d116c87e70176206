/*
 * Drives the chest shop screen. Up to four chest configs are bound to shop slots. Picking a slot
 * shows how many of that chest the player owns and a Spine chest animation, and the open button
 * asks the server to open one chest. On success the reward slots are filled from NetMgr.LastGain
 * and their rarities are kept in tempStoreRares; OnOpenTreasureGo reads these to spawn coloured fx
 * balls and, three seconds later, pop in the OK button. OK rebinds the slots and reselects the
 * same chest so another can be opened, with CurSelectConfig as the state most methods read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Respone;
using Game.Request;
using HotFix_Project.Const;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace HotFix_Project.GameViewMgr
{
    public class TreasureShopViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Set only by Init; other managers reach this screen through it.
        /// </summary>
        public static TreasureShopViewMgr Instance;
        public TreasureShopView View;
        /// <summary>
        /// Configs currently bound to slots: the first four of GameGloble.TreasureShopConfigs,
        /// rebuilt by RefreshTreasureItem.
        /// </summary>
        public List<TreasureShopDefine> CurConfigs;
        /// <summary>
        /// The chosen chest. GoOpen, ShowSpineTreasure and RefreshCurItem read its GuidId, so a
        /// chest must be picked before they run.
        /// </summary>
        public TreasureShopDefine CurSelectConfig;
        /// <summary>
        /// Rarities of the rewards shown by the last ShowRewards, in slot order; InitFxBall builds
        /// balls and particle colours from them.
        /// </summary>
        private List<Rare> tempStoreRares;
        public static void Init(TreasureShopView view)
        {
            Instance=new TreasureShopViewMgr(view);
        }
        /// <summary>
        /// One manager per View.Items entry, in the same order, so Items[i] wraps View.Items[i].
        /// </summary>
        public List<TreasureItemMgr> Items=new List<TreasureItemMgr>();

        public TreasureShopViewMgr(TreasureShopView view)
        {
            View = view;
            BaseView = view;
            CurConfigs=new List<TreasureShopDefine>();
            tempStoreRares=new List<Rare>();
            // After an opening, OK rebinds the slots, which also clears every selection mark, and
            // reselects the current chest with limit off. This skips the early return for an
            // unchanged choice, so the chest animation and count are shown again.
            EventTriggerListener.Get(View.BtnOk).onClick = delegate(GameObject o)
            {
                AudioController.Play("tap_button");
                RefreshTreasureItem();
                View.BtnOk.SetActive(false);
                TreasureItemMgr itemMgr=Items.FirstOrDefault(p=>p.TreasureShopConfig==CurSelectConfig);
                OnClickShopItem(itemMgr,false);
            };
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnTreasure).onClick = GoOpen;
            // The view invokes these hooks; the manager supplies the sounds and the follow-up
            // steps.
            View.FinishOpenTreasure = OnFinishOpenTreasure;
            View.OpenTreasureEvent = OnOpenTreasureGo;
            View.OnDropTreasureItem = OnDropTreasureItem;
            View.DropTreasureEvent = () =>
            {
                AudioController.Play("treasureDrop", 0.5f, 0, 0);
            };
            foreach (var item in View.Items)
            {
                TreasureItemMgr itemMgr=new TreasureItemMgr(item);
                Items.Add(itemMgr);
                // Each lambda captures its own itemMgr, so a click always selects the slot it was
                // registered on.
                EventTriggerListener.Get(item.gameObject).SetClickWithDrag(()=>{OnClickShopItem(itemMgr);}); 
                EventTriggerListener.Get(item.BtnCheckInfo).onClick = OpenTreasureDetial;
            }
        }

        private void OnDropTreasureItem(TreasureRewards obj)
        {
            AudioController.Play("treasureItemDrop",0.7f, 0, 0);
        }

        private void OpenTreasureDetial(GameObject obj)
        {
            // Calls CloseSelf rather than Close, so the main view is not reopened on the way to
            // the buy screen.
            CloseSelf();
            TreasureBuyViewMgr.Instance.Refresh();
            TreasureBuyViewMgr.Instance.Open();
        }

        private void OnFinishOpenTreasure()
        {
            // Fades the chest from opaque white to transparent over 0.4 s, then hides its object.
            LeanTween.value(View.SkeletonGraphic.gameObject, (f) =>
            {
                View.SkeletonGraphic.color = f;
            }, Color.white, Color.clear, 0.4f).setOnComplete(() =>
            {
                View.SkeletonGraphic.gameObject.SetActiveWhenNeeded(false);
            }); 
        }

        private void OnOpenTreasureGo()
        {
            AudioController.Play("treasureOpen");
            // InitFxBall rebuilds the fx balls from tempStoreRares, so ShowRewards must have
            // filled it for this opening before the view fires this hook.
            InitFxBall(tempStoreRares);
            View.GoDropAni();
            // Cancelling first drops any pending pop-in from an earlier opening, so only one
            // delayed call can show the button.
            LeanTween.cancel(View.BtnOk);
            LeanTween.delayedCall(View.BtnOk, 3f, () =>
            {
                // Starts at 0.3 scale and grows to full size with an OutBack ease, giving a short
                // overshoot.
                View.BtnOk.transform.localScale=Vector3.one*0.3f;
                View.BtnOk.SetActive(true);
                View.BtnOk.transform.DOScale(Vector3.one,0.3f).SetEase(Ease.OutBack);
            });
        }

        public void InitFxBall(List<Rare> rares)
        {
            // Clearing first discards balls from a previous opening before new ones are added to
            // FxBalls.
            View.Clear();
            // Indexed by the Rare enum's integer value, like PreFabFxBalls, so rarities must map
            // to 0..5; e.g. a rare whose value is 3 gets magenta particles.
            List<Color> colors = new List<Color>()
            {
                Color.white, Color.green, Color.cyan, Color.magenta, Color.yellow, Color.red
            };
            for (int i = 0; i < rares.Count; i++)
            {
                var index = (int) rares[i];
                // One inactive ball per reward, taken from the prefab at the rarity's index and
                // parented at the ball anchor with unit scale and zero offset.
                var o = GameObject.Instantiate(View.PreFabFxBalls[index]);
                o.transform.SetParent(View.ParentBall);
                o.transform.localScale=Vector3.one;
                o.transform.localPosition=Vector3.zero;
                o.SetActive(false);
                View.FxBalls.Add(o);
            }
            int x = -1;
            // Walks every reward slot; only slots with a matching entry in rares get a particle
            // colour.
            foreach (TreasureRewards rewards in View.RewardsItems)
            {
                x++;
                // Kills running tweens on the slot, its info group and that group's transform, so
                // an animation still in progress cannot overwrite the reset below.
                rewards.transform.DOKill();
                rewards.CanvasGroupInfo.DOKill();
                rewards.CanvasGroupInfo.transform.DOKill();
                // MainModule is a struct view onto the particle system; setting startColor on this
                // copy still applies to the system.
                var mm = rewards.Particle.main;
                if (x < rares.Count)
                {
                    mm.startColor = colors[(int)rares[x]];
                }
                // Puts every slot back into its hidden start pose: icon at y 36, info transparent,
                // scale 0.4 and brightness 2.
                rewards.Icon.transform.localPosition=new Vector3(0,36,0);
                LeanTween.cancel(rewards.gameObject);
                rewards.CanvasGroupInfo.alpha = 0;
                rewards.transform.localScale=Vector3.one*0.4f;
                rewards.gameObject.SetActive(false);
                rewards.GetComponent<Image>().material.SetFloat("_Brightness",2);
            }
        }

        private void OnClickShopItem(TreasureItemMgr com,bool limit=true)
        {
            // Any click hides the previous rewards and shows the shop panel again, even when the
            // same chest is clicked.
            HideRewards();
            ShowTreasurePanel(true);
            // With limit on, re-clicking the chest already selected stops here, leaving the
            // animation and count as they are.
            if (limit&&com.TreasureShopConfig == CurSelectConfig)
            {
                return;
            }

            // The tab sound is skipped while a clip named xx is playing.
            if (!AudioController.IsPlaying("xx"))
            {
                AudioController.Play("tap_tab");    
            }
            
            // Clears the marks on every slot, then marks only the clicked one.
            foreach (TreasureItem item in View.Items)
            {
                item.ObjSelect.SetActiveWhenNeeded(false);
                item.BtnCheckInfo.SetActiveWhenNeeded(false);
            }

            CurSelectConfig = com.TreasureShopConfig;
            com.Item.ObjSelect.SetActiveWhenNeeded(true);
            
            com.Item.BtnCheckInfo.SetActiveWhenNeeded(true);
            var num = 0;
            // TryGetValue leaves num at 0 when the role owns none of this chest, so the label
            // shows 0 instead of failing.
            GameGloble.Role.Chest.TryGetValue(CurSelectConfig.GuidId,out num);

            View.DesCount.text = $"宝箱数量:{num}";

            // Reveals the count panel that GoOpen hides at the start of an opening.
            View.PanelCount.alpha = 1;

            ShowSpineTreasure();
        }



        private void ShowSpineTreasure()
        {
            // A GuidId without a case keeps whatever skeleton asset was set last.
            switch (CurSelectConfig.GuidId)
            {
                case "treasureShop00":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureHum;
                    break;
                case "treasureShop01":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureJade;
                    break;
                case "treasureShop02":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureDragon;
                    break;
                case "treasureShop03":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureNight;
                    break;
            }
            View.BtnTreasure.gameObject.SetActiveWhenNeeded(true);
            // Toggling the object around Initialize(true) rebuilds the skeleton from the newly
            // assigned asset; SetEvent runs only after that rebuild.
            View.SkeletonGraphic.gameObject.SetActive(false);
            View.SkeletonGraphic.Initialize(true);
            View.SkeletonGraphic.gameObject.SetActive(true);
            View.SetEvent();
            // The colour is reset because OnFinishOpenTreasure fades it to clear. Then appear
            // plays once and idle is queued to loop after it.
            View.SkeletonGraphic.color = Color.white;
            View.SkeletonGraphic.AnimationState.SetAnimation(0, "appear", false);
            View.SkeletonGraphic.AnimationState.AddAnimation(0, "idle", true, 0);
        }
        

        private void ShowTreasurePanel(bool b)
        {
            View.PanelShopGroup.alpha = b ? 1 : 0;
        }

        private void RefreshTreasureItem()
        {
            foreach (TreasureItem item in View.Items)
            {
                item.ImageActive.gameObject.SetActiveWhenNeeded(false);
                item.ObjSelect.gameObject.SetActiveWhenNeeded(false);
                item.BtnCheckInfo.gameObject.SetActiveWhenNeeded(false);
            }
            // At most four configs are shown. Items are indexed by position, so Items must have at
            // least as many entries as configs taken.
            int count = 4;
            CurConfigs = GameGloble.TreasureShopConfigs.Take(count).ToList();
            var x = -1;
            foreach (TreasureShopDefine config in CurConfigs)
            {
                x++;
                var item = Items[x];
                item.TreasureShopConfig = config;
                item.Item.DesName.text = config.Name;
                ResMgr.Intance.SetSprite(item.Item.ImageIcon,config.ImageId);

                // All four badge checks write the same ImageActive, so the last match wins. For
                // example, a config with both ActiveSale > 0 and ActiveSuper shows the ActiveSuper
                // sprite.
                if (config.ActiveOdds)
                {
                    ResMgr.Intance.SetSprite(item.Item.ImageActive, "baoxiang-diaoluozengjia");
                    item.Item.ImageActive.gameObject.SetActiveWhenNeeded(true);
                }
                
                if (config.ActiveMoreDiamond>0)
                {
                    ResMgr.Intance.SetSprite(item.Item.ImageActive, "baoxiang-zuanshizengjia1");
                    item.Item.ImageActive.gameObject.SetActiveWhenNeeded(true);
                }

                if (config.ActiveSale > 0)
                {
                    ResMgr.Intance.SetSprite(item.Item.ImageActive, "baoxiang-zhekou");
                    item.Item.ImageActive.gameObject.SetActiveWhenNeeded(true);
                }
                
                if (config.ActiveSuper)
                {
                    ResMgr.Intance.SetSprite(item.Item.ImageActive, "baoxiang-chaozhi");
                    item.Item.ImageActive.gameObject.SetActiveWhenNeeded(true);
                }

            }
        }




        private void GoOpen(GameObject obj)
        {
            // Opening needs a chest of this kind in stock. A missing key or a count of 0 or less
            // plays the shortage sound and punches the count label instead of sending.
            var key = CurSelectConfig.GuidId;
            if (!GameGloble.Role.Chest.ContainsKey(key)||GameGloble.Role.Chest[key]<=0)
            {
                AudioController.Play("提示不足");
                PanelAnimationMgr.DoPuch(View.DesCount.gameObject, 1.4f, 0.6f);
                return;
            }
            // The shop panel and count stay hidden while the request runs and the chest opens;
            // OnClickShopItem shows them again.
            ShowTreasurePanel(false);
            View.PanelCount.alpha = 0;
            var req = new OpenShopChestRequest()
            {
                ChestName =key
            };
            // On success the open animation starts and the slots are filled from NetMgr.LastGain,
            // read after the response arrives.
            NetMgr.OpenShopChestCmd.Send(req, (respone) =>
            {
                AudioController.Play("treasureClick");
                View.SkeletonGraphic.AnimationState.SetAnimation(0, "open", false);
                ShowRewards(NetMgr.LastGain);
            }, respone =>
            {
                
            });
        }



        public void HideRewards()
        {
            foreach (TreasureRewards reward in View.RewardsItems)
            {
                reward.gameObject.SetActiveWhenNeeded(false);
            }
        }

        /// <summary>
        /// Resets the screen to no chest shown. The skeleton, open button, count text and rewards
        /// are hidden, then the slots are rebound.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            View.SkeletonGraphic.gameObject.SetActiveWhenNeeded(false);
            View.BtnTreasure.gameObject.SetActiveWhenNeeded(false);
            View.DesCount.text = "";
            HideRewards();
            RefreshTreasureItem();
        }

        /// <summary>
        /// Updates the count label for the selected chest and replays appear, then looping idle,
        /// without rebuilding the skeleton.
        /// </summary>
        public void RefreshCurItem()
        {
            var num = 0;
            GameGloble.Role.Chest.TryGetValue(CurSelectConfig.GuidId, out num);
            View.DesCount.text = $"宝箱数量:{num}";
            View.SkeletonGraphic.AnimationState.SetAnimation(0, "appear", false);
            View.SkeletonGraphic.AnimationState.AddAnimation(0, "idle", true, 0);
        }

        public override void Open()
        {
            base.Open();
            View.gameObject.SetActive(true);
            // BtnOk stays hidden until an opening's delayed pop-in shows it.
            View.BtnOk.SetActiveWhenNeeded(false);
        }

        public override void Close(GameObject go)
        {
            // Leaving by the back button also reopens the main view; CloseSelf alone does not.
            base.Close(go);
            CloseSelf();
            View.SkeletonGraphic.gameObject.SetActive(false);
            MainViewMgr.Instance.Open();
        }

        public void CloseSelf()
        {
            base.Close(null);
            View.Clear();
            // Cancelling the tween on BtnOk stops a pending delayed pop-in from showing the button
            // after the screen has closed.
            LeanTween.cancel(View.BtnOk);
            View.BtnOk.SetActiveWhenNeeded(false);
        }
        private void ShowRewards(List<ItemInfo> lastGain)
        {
            // Resets the stored rarities and every slot, so nothing from the previous opening
            // remains.
            tempStoreRares.Clear();
            foreach (TreasureRewards treasureRewardse in View.RewardsItems)
            {
                treasureRewardse.Clear();   
            }
            // Rewards beyond the slot count are not shown. With 7 gains and 5 slots, slots 0–4 are
            // filled, the other two are dropped, and tempStoreRares gets 5 entries.
            var count = Mathf.Min(lastGain.Count, View.RewardsItems.Count);
            for (int i = 0; i < count; i++)
            {
                TreasureRewards rewardsItem = View.RewardsItems[i];
                ItemInfo reward = lastGain[i];
                tempStoreRares.Add(reward.Rare);
                string FrameName = UIConst.GetFrameIcon("dizuo", reward.Rare.ToString());
                ResMgr.Intance.SetSprite(rewardsItem.ImageBottom,FrameName);
                // Only the SSR, ER and BR rarities turn on an extra overlay group; any other
                // rarity shows the frame alone.
                switch (reward.Rare.ToString())
                {
                    case "SSR":
                        rewardsItem.CanvasGroupSsr.gameObject.SetActiveWhenNeeded(true);
                        break;
                    case "ER":
                        rewardsItem.CanvasGroupEr.gameObject.SetActiveWhenNeeded(true);
                        break;
                    case "BR":
                        rewardsItem.CanvasGroupBr.gameObject.SetActiveWhenNeeded(true);
                        break;
                }
                string des = reward.DisplayName;
                var isRune = reward.IconName.Contains("rune");
                rewardsItem.DesName.text = des;
                // Rewards whose icon name contains hero use the hero sub-item. Its type badge
                // comes from the matching hero config's rarity, or is emptied if none matches; the
                // count is blanked and the plain icon cleared.
                if (reward.IconName.Contains("hero"))
                {
                    var define = GameGloble.HeroConfigs.FirstOrDefault(p => p.ImageId == reward.IconName);
                    if (define!=null)
                    {
                        ResMgr.Intance.SetSprite(rewardsItem.HeroItem.ImageType,define.Rare.ToString());
                    }
                    else
                    {
                        ResMgr.Intance.SetEmpty(rewardsItem.HeroItem.ImageType);
                    }
                    rewardsItem.HeroItem.ImageType.SetNativeSize();
                    rewardsItem.DesCount.text = "";
                    ResMgr.Intance.SetEmpty(rewardsItem.Icon);
                    ResMgr.Intance.SetSprite(rewardsItem.HeroItem.ImageIcon,reward.IconName);
                    rewardsItem.HeroItem.gameObject.SetActiveWhenNeeded(true);
                }
                else
                {
                    // Non-hero rewards hide the hero sub-item and show their icon at native size
                    // with an x-prefixed count, e.g. x20.
                    rewardsItem.HeroItem.gameObject.SetActiveWhenNeeded(false);
                    rewardsItem.DesCount.text = $"x{reward.DisplayCount}";
                    ResMgr.Intance.SetSprite(rewardsItem.Icon,reward.IconName);
                    rewardsItem.Icon.SetNativeSize();
                }
            }
        }
    }
}
