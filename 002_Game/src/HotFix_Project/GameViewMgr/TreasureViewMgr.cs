/*
 * Runs the treasure-chest screen: it lists the chests the player owns, opens a chest with a Spine
 * animation, and shows the rewards with effect balls. The constructor wires the view's buttons and
 * animation callbacks once. Refresh rebuilds the chest list from GameGloble.Role.QueueChest, and
 * clicking a slot stores CurSelectIndex and hands control to TreasureSubViewMgr. ShowRewards or
 * ShowRewardsLittle fill tempStoreRares, which the view's open event later reads in
 * OnOpenTreasureGo to build effect balls and reset reward slots. The OK button returns to the
 * chest list, and closing returns to the main view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using HotFix_Project.Const;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class TreasureViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Set by Init; each Init call replaces it with a manager bound to the given view.
        /// </summary>
        public static TreasureViewMgr Instance;
        public TreasureView View;
        /// <summary>
        /// Index into CurTreasureFreeDefine, so CurSelectDefine is valid only while it is below
        /// that list's Count.
        /// </summary>
        public int CurSelectIndex;
        public TreasureFreeDefine CurSelectDefine => CurTreasureFreeDefine[CurSelectIndex];

        public static void Init(TreasureView view)
        {
            Instance = new TreasureViewMgr(view);
        }

        /// <summary>
        /// Slots in View.TreasureItemFree order; a slot's position here is used as its index into
        /// CurTreasureFreeDefine.
        /// </summary>
        public List<UiSlot> Items = new List<UiSlot>();
        public List<TreasureFreeDefine> CurTreasureFreeDefine = new List<TreasureFreeDefine>();//筛选解析出当前有的宝箱
        /// <summary>
        /// Rarities of the rewards last laid out, in slot order, kept so the open event can build
        /// matching effects.
        /// </summary>
        private List<Rare> tempStoreRares;

        /// <summary>
        /// Assigns the view's delegates and click handlers, each by plain assignment, which
        /// replaces any handler set before.
        /// </summary>
        public TreasureViewMgr(TreasureView view)
        {
            View = view;
            BaseView = view;
            tempStoreRares = new List<Rare>();

            View.FinishOpenTreasure = OnFinishOpenTreasure;
            View.OpenTreasureEvent = OnOpenTreasureGo;
            View.OnDropTreasureItem = OnDropTreasureItem;
            View.DropTreasureEvent = () => { AudioController.Play("treasureDrop",0.5f); };

            //关闭开箱动画
            EventTriggerListener.Get(View.BtnOk).onClick = o =>
            {
                // The OK button hides itself and Refresh takes the screen back to the chest list.
                AudioController.Play("tap_button");
                View.BtnOk.SetActive(false);
                Refresh();
            };

            foreach (var treasureItem in View.TreasureItemFree)
            {
                Items.Add(treasureItem);
                // The foreach variable is a fresh variable in each iteration, so each handler
                // passes its own slot.
                EventTriggerListener.Get(treasureItem.gameObject).onClick = go => { OnClickTreasureItem(treasureItem); };
            }
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
        }

        private void OnDropTreasureItem(TreasureRewards obj)
        {
            AudioController.Play("treasureItemDrop",0.6f);
        }

        /// <summary>
        /// Fades the chest skeleton from white to clear over 0.4 seconds, then deactivates it.
        /// </summary>
        private void OnFinishOpenTreasure()
        {
            //宝箱结束,淡出后隐藏
            LeanTween.value(View.SkeletonGraphic.gameObject, f => View.SkeletonGraphic.color = f, Color.white, Color.clear, 0.4f)
                                  .setOnComplete(() =>
                                  {
                                      View.SkeletonGraphic.gameObject.SetActiveWhenNeeded(false);
                                  });
        }

        /// <summary>
        /// The two branches differ only in the drop animation used and the delay before the OK
        /// button appears: 3 seconds for the named chest, 2.4 seconds for any other.
        /// </summary>
        private void OnOpenTreasureGo()
        {
            if (CurSelectDefine.Name == "幸运宝箱")
            {
                //粒子
                AudioController.Play("treasureOpen");
                InitFxBall(tempStoreRares);
                ClearRewards(tempStoreRares);
                View.GoDropAni();
                // Cancels any delayed call still pending on BtnOk, so an older timer cannot show
                // the button early.
                LeanTween.cancel(View.BtnOk);
                LeanTween.delayedCall(View.BtnOk, 3f, () =>
                                       {
                                           // The button starts at 0.3 scale and grows to 1 over
                                           // 0.3 seconds; OutBack overshoots slightly before
                                           // settling.
                                           View.BtnOk.transform.localScale = Vector3.one * 0.3f;
                                           View.BtnOk.SetActive(true);
                                           View.BtnOk.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
                                       });
            }
            else
            {
                AudioController.Play("treasureOpen");
                InitFxBall(tempStoreRares);
                ClearRewards(tempStoreRares);
                View.GoDropAniLittle();
                LeanTween.cancel(View.BtnOk);
                LeanTween.delayedCall(View.BtnOk, 2.4f, () =>
                                       {
                                           View.BtnOk.transform.localScale = Vector3.one * 0.3f;
                                           View.BtnOk.SetActive(true);
                                           View.BtnOk.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
                                       });
            }
        }

        /// <summary>
        /// Builds one inactive effect ball per rarity, picking the prefab by the enum's integer
        /// value, so PreFabFxBalls needs an entry for every rarity value passed. View.Clear runs
        /// first so balls from an earlier opening are not kept alongside the new ones.
        /// </summary>
        public void InitFxBall(List<Rare> rares)
        {
            View.Clear();
            for (var i = 0; i < rares.Count; i++)
            {
                var rare = (int)rares[i];
                var fx =GameObject.Instantiate(View.PreFabFxBalls[rare]);
                fx.transform.SetParent(View.ParentBall);
                fx.transform.localScale = Vector3.one;
                fx.transform.localPosition = Vector3.zero;
                fx.SetActive(false);
                View.FxBalls.Add(fx);
            }
            // Drop effects are added only for one or two rewards, which is the most
            // ShowRewardsLittle records. With three rewards, only the three balls are made.
            if (rares.Count<=2)
            {
                for (var i = 0; i < rares.Count; i++)
                {
                    var rare = (int)rares[i];
                    var fx = GameObject.Instantiate(View.PreFxDrop[rare]);
                    fx.transform.SetParent(View.ParentBall);
                    fx.SetActive(false);
                    View.FxDropBalls.Add(fx);
                }
            }
        }

        /// <summary>
        /// Resets the first min(slots, rares) reward slots to their pre-animation state: tweens
        /// killed, particle tinted by rarity, icon at (0, 36), info hidden, scale 0.4, inactive.
        /// For example, with 5 slots and 3 rarities, slots 0 to 2 are reset and slots 3 and 4 are
        /// left as they are.
        /// </summary>
        private void ClearRewards(List<Rare> rares)
        {
            var rewardCount = Mathf.Min(View.RewardsItems.Count, rares.Count);
            for (var i = 0; i < rewardCount; i++)
            {

                var item = View.RewardsItems[i];
                item.transform.DOKill();
                item.CanvasGroupInfo.DOKill();
                item.CanvasGroupInfo.transform.DOKill();
                var particle = item.Particle.main;
                particle.startColor =View.Colors[(int) rares[i]];
                item.Icon.transform.localPosition = new Vector3(0, 36, 0);
                LeanTween.cancel(item.gameObject);
                item.CanvasGroupInfo.alpha = 0;
                item.transform.localScale = Vector3.one * 0.4f;
                item.gameObject.SetActive(false);
                // Sets the brightness property on the material the slot's Image reports.
                item.GetComponent<Image>().material.SetFloat("_Brightness", 2);
            }
        }

        /// <summary>
        /// When no chest is queued, hides the label's parent and leaves the text unchanged;
        /// otherwise formats the remaining seconds.
        /// </summary>
        private void UpdateTimeLabel()
        {
            var time = GameGloble.Role.CurrentQueueChestLastTime();
            if (string.IsNullOrEmpty(GameGloble.Role.CurrentQueueChest))
            {
                View.DesTime.transform.parent.gameObject.SetActiveWhenNeeded(false);
                return;
            }
            View.DesTime.text = GameHelper.SecondsToText(time);
        }

        private void OnClickTreasureItem(UiSlot com)
        {
            var index = Items.IndexOf(com);
            // Slots past the number of owned chests are ignored. With 2 chests, index 2 gives 1 <
            // 2 and the click returns.
            if (CurTreasureFreeDefine.Count - 1 < index)
                return;
            CurSelectIndex = index;
            AudioController.Play("tap_tab");
            // The sub view is refreshed before opening so it reads the newly stored
            // CurSelectDefine.
            TreasureSubViewMgr.Instance.Refresh();
            TreasureSubViewMgr.Instance.Open();
        }

        private void GoSeeAd(GameObject obj)
        {
            // Reports a finished ad; on success the list is refreshed, and the error callback does
            // nothing.
            NetMgr.FreeChestAdFinishCmd.Send(new FreeChestAdFinishRequest(), respone =>
            {
                Refresh();
            }, error =>
            {
            });
        }

        public void HideRewards()
        {
            foreach (var rewardsItem in View.RewardsItems)
            {
                rewardsItem.gameObject.SetActiveWhenNeeded(false);
            }
            foreach (var rewardsTeem in View.RewardsLittle)
            {
                rewardsTeem.gameObject.SetActiveWhenNeeded(false);
            }
        }

        private void ShowTreasurePanel(bool b)
        {
            View.PanelTreasureItem.gameObject.SetActiveWhenNeeded(b);
        }

        /// <summary>
        /// Clears every small reward slot, deactivates it and sets its scale to 0.6, then fills at
        /// most the first two rewards. The filled slots are not activated here.
        /// </summary>
        public void ShowRewardsLittle(List<ItemInfo> lastGain)
        {
            tempStoreRares.Clear();
            foreach (var rewardsItem in View.RewardsLittle)
            {
                rewardsItem.Clear();
                rewardsItem.gameObject.SetActiveWhenNeeded(false);
                rewardsItem.transform.localScale =Vector3.one * 0.6f;
            }
            // Take(2) builds a new list, so the caller's list is not shortened. View.RewardsLittle
            // needs at least as many entries as the rewards kept.
            lastGain = lastGain.Take(2).ToList();
            for (int i = 0; i < lastGain.Count; i++)
            {
                var item = View.RewardsLittle[i];
                var reward = lastGain[i];
                var rare = reward.Rare;
                tempStoreRares.Add(rare);
                item.DesName.text = reward.DisplayName;
                // The count is shown without the "x" prefix that ShowRewards uses.
                item.DesCount.text = string.Format("{0}", reward.DisplayCount);
                ResMgr.Intance.SetSprite(item.ImageIcon, reward.IconName);
                ResMgr.Intance.SetSprite(item.ImageType,  rare.ToString());
                item.ImageType.SetNativeSize();
                // The icon is forced to 80 by 80. A sprite smaller in either side uses its native
                // size instead, so it is not enlarged; for example, a 64 by 96 sprite is shown at
                // native size.
                item.ImageIcon.GetComponent<RectTransform>().sizeDelta = new Vector2(80, 80);
                var r = item.ImageIcon.sprite.rect;
                if (r.width < 80||r.height<80)
                {
                    item.ImageIcon.SetNativeSize();  
                }
            }
        }

        public void ShowRewards(List<ItemInfo> lastGain)
        {
            tempStoreRares.Clear();
            foreach (var rewardsItem in View.RewardsItems)
            {
                rewardsItem.Clear();
            }
            // Only as many rewards as there are slots are shown; with 7 rewards and 5 slots, the
            // last 2 are dropped and not recorded in tempStoreRares.
            var count = Mathf.Min(lastGain.Count, View.RewardsItems.Count);
            for (int i = 0; i < count; i++)
            {
                var item = View.RewardsItems[i];
                var reward = lastGain[i];
                var rare = reward.Rare;
                tempStoreRares.Add(rare);
                var frame = UIConst.GetFrameIcon("dizuo", reward.Rare.ToString());
                // Only SSR, ER and BR switch on an extra canvas group; other rarities show none.
                switch (reward.Rare.ToString())
                {
                    case "SSR":
                        item.CanvasGroupSsr.gameObject.SetActiveWhenNeeded(true);
                        break;
                    case "ER":
                        item.CanvasGroupEr.gameObject.SetActiveWhenNeeded(true);
                        break;
                    case "BR":
                        item.CanvasGroupBr.gameObject.SetActiveWhenNeeded(true);
                        break;
                }
                ResMgr.Intance.SetSprite(item.ImageBottom, frame);
                item.DesName.text = reward.DisplayName;
                item.DesCount.text = string.Format("x{0}",reward.DisplayCount);
                ResMgr.Intance.SetSprite(item.Icon, reward.IconName);
                item.Icon.SetNativeSize();
                // Icons whose name contains "hero" use the hero layout. The rarity badge comes
                // from the hero config with the same ImageId, or is emptied if none matches. The
                // count and main icon are cleared, and the icon is drawn in the hero sub-item.
                if (reward.IconName.Contains("hero"))
                {
                    var define =GameGloble.HeroConfigs.FirstOrDefault(p => p.ImageId == reward.IconName);
                    if (define != null)
                    {
                        ResMgr.Intance.SetSprite(item.HeroItem.ImageType, define.Rare.ToString());
                    }
                    else
                    {
                        ResMgr.Intance.SetEmpty(item.HeroItem.ImageType);
                    }
                    item.HeroItem.ImageType.SetNativeSize();
                    item.DesCount.text = "";
                    ResMgr.Intance.SetEmpty(item.Icon);
                    ResMgr.Intance.SetSprite(item.HeroItem.ImageIcon, reward.IconName);
                    item.HeroItem.gameObject.SetActiveWhenNeeded(true);
                }
                else
                {
                    // Non-hero rewards hide the hero sub-item and set the count, sprite and native
                    // size again.
                    item.HeroItem.gameObject.SetActiveWhenNeeded(false);
                    item.DesCount.text = string.Format("x{0}", reward.DisplayCount);
                    ResMgr.Intance.SetSprite(item.Icon, reward.IconName);
                    item.Icon.SetNativeSize();
                }
            }
        }

        /// <summary>
        /// Returns the screen to the list state: clears view effects, hides all reward slots, shows
        /// the chest panel, rebuilds the slots and hides the skeleton.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            View.Clear();
            HideRewards();
            ShowTreasurePanel(true);
            RefreshTreasureItem();
            View.SkeletonGraphic.gameObject.SetActiveWhenNeeded(false);//显示时默认开始不在宝箱
        }

        /// <summary>
        /// Shows the queued chest's skeleton looping idle, or the counter when no chest is queued.
        /// A queued chest without a config logs an error and leaves the skeleton unchanged.
        /// </summary>
        private void UpdateCurSpineChest()
        {
            var curUnLockingChest = GameGloble.Role.GetCurrentQueueChest();
            if (curUnLockingChest != null)
            {
                var define = GameGloble.TreasureFreeConfigs.FirstOrDefault(p => p.GuidId == curUnLockingChest.Id);
                if (define == null)
                {
                    Debug.LogError(string.Format("不存在宝箱配置:{0}", curUnLockingChest.Id));
                    return;
                }
                ShowSpineTreasureAppearToCounter(define.ImageId);//显示宝箱
            }
            else
            {
                ShowSpineTreasureAppearToCounter();//显示柜台
            }
        }
        /// <summary>
        /// Rebuilds CurTreasureFreeDefine from the chests with Count above zero, in QueueChest
        /// order.
        /// </summary>
        private void RefreshTreasureItem()
        {
            foreach (var uiSlot in Items)
            {
                uiSlot.Clear();
            }
            CurTreasureFreeDefine.Clear();
            var unlockedChestList = GameGloble.Role.QueueChest.Where(p => p.Count > 0).ToList();//拥有的宝箱
            foreach (var chestData in unlockedChestList)
            {
                var define = GameGloble.TreasureFreeConfigs.FirstOrDefault(p=>p.GuidId == chestData.Id);
                if (define == null)
                {
                    Debug.LogError(string.Format("找不到宝箱配置:{0}", chestData.Id));
                    // Chests with no config are skipped, so later chests move up one index and the
                    // list can be shorter than the owned chests.
                    continue;
                }
                CurTreasureFreeDefine.Add(define);
            }
            ViewHelper.RefreshList(Items, CurTreasureFreeDefine, (item, data) =>
            {
                ResMgr.Intance.SetSprite(item.ImageIcon, data.ImageId);
                ResMgr.Intance.SetSprite(item.ImageIcon2, data.ImageId2);
            }, true);
        }

        /// <summary>
        /// Hides the chest panel and plays the chest appearing and then opening, each once.
        /// TreasureWood uses the TreasureNewMan asset, and any name not listed keeps the asset
        /// already set.
        /// </summary>
        public void ShowSpineTreasureAppearToOpen(string chestName)
        {
            ShowTreasurePanel(false);
            switch (chestName)
            {
                case "TreasureWood":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureNewMan;
                    break;
                case "TreasureNewMan":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureNewMan;
                    break;
                case "TreasureDemon":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureDemon;
                    break;
                case "TreasureHum":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureHum;
                    break;
            }
            // The object is deactivated while Initialize(true) rebuilds the skeleton from the
            // chosen asset, then reactivated.
            View.SkeletonGraphic.gameObject.SetActive(false);
            View.SkeletonGraphic.Initialize(true);
            View.SkeletonGraphic.gameObject.SetActive(true);
            // SetEvent runs after Initialize, which creates a new AnimationState, so the view's
            // event handlers are attached to the current one.
            View.SetEvent();
            View.SkeletonGraphic.color = Color.white;
            View.SkeletonGraphic.AnimationState.SetAnimation(0, "appear", false);
            // Queued with zero delay, so "open" follows "appear" as soon as it ends.
            View.SkeletonGraphic.AnimationState.AddAnimation(0, "open", false, 0);
        }

        /// <summary>
        /// Same setup as the open version, but "idle" loops after "appear". The default empty name
        /// matches no case, so the current asset is kept.
        /// </summary>
        private void ShowSpineTreasureAppearToCounter(string chestName = "")//显示常驻场景
        {
            switch (chestName)
            {
                case "TreasureWood":
                    View.SkeletonGraphic.skeletonDataAsset =View.TreasureNewMan;
                    break;
                case "TreasureNewMan":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureNewMan;
                    break;
                case "TreasureDemon":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureDemon;
                    break;
                case "TreasureHum":
                    View.SkeletonGraphic.skeletonDataAsset = View.TreasureHum;
                    break;
            }
            View.SkeletonGraphic.gameObject.SetActive(false);
            View.SkeletonGraphic.Initialize(true);
            View.SkeletonGraphic.gameObject.SetActive(true);
            View.SetEvent();
            View.SkeletonGraphic.color = Color.white;
            View.SkeletonGraphic.AnimationState.SetAnimation(0, "appear", false);
            View.SkeletonGraphic.AnimationState.AddAnimation(0, "idle", true, 0);
        }

        public override void Open()
        {
            base.Open();
            View.gameObject.SetActive(true);
            // The OK button stays hidden until an opening's delayed call shows it.
            View.BtnOk.SetActiveWhenNeeded(false);
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
            // After the base close, control returns to the main view.
            MainViewMgr.Instance.Open();
        }
    }
}
