/*
 * Drives one overlay layer of short-lived UI: a hand pointer, a fading floating message, a reward
 * dialog of up to four items, a queue of pooled reward pop-ups, item detail tips, a generic yes/no
 * dialog, and adventure panels that show up to three entries. Init builds the single instance,
 * which owns the TipsView and creates sub-managers for the detail tip and reward dialog.
 * ShowGetRewards queues pop-ups in TempRewards, and one coroutine guarded by DelayStartShow shows
 * them in order. The adventure panels set AdventureViewMgr.Instance.LimitControl to true; their
 * close handlers set it back before calling back. Panels reuse fixed slot arrays, so each show
 * first clears old listeners and hides every slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game.Model;
using HotFix_Project.Adventure;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 108,114

namespace HotFix_Project.GameViewMgr
{
    public class TipsViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Pop-ups that have been spawned and filled in but are still hidden. ShowGetRewards
        /// appends to the end. DelayShowReward shows and removes them from index 0, so they appear
        /// in call order.
        /// </summary>
        private List<GameObject> TempRewards = new List<GameObject>();
        /// <summary>
        /// Set only by Init and null before it runs. Calling Init again replaces it with a new
        /// manager over the given view.
        /// </summary>
        public static TipsViewMgr Instance;

        public TipsView View;
        public ItemInfoTipsMgr ItemInfoTipsMgr; //详情界面
        public GetRewardsViewMgr GetRewardsViewMgr; //奖励界面

        /// <summary>
        /// The constructor is private, so instances come only from Init. It wires the detail-tip
        /// and reward-dialog sub-managers to their child views and activates the root.
        /// </summary>
        private TipsViewMgr(TipsView view)
        {
            this.View = view;
            this.ItemInfoTipsMgr = new ItemInfoTipsMgr(view.ItemInfoTips);
            this.GetRewardsViewMgr = new GetRewardsViewMgr(view.GetRewardsView);
            this.View.gameObject.SetActiveWhenNeeded(true);
        }

        public static void Init(TipsView view)
        {
            Instance = new TipsViewMgr(view);
        }

        /// <summary>
        /// The position is updated on every call, but the pointer is activated only if it is
        /// inactive. Repeated calls while it is visible just move it.
        /// </summary>
        public void SetHandPointPos(Vector3 pos)
        {
            this.View.ObjHandTip.transform.position = pos;
            if (this.View.ObjHandTip.activeSelf)
            {
                return;
            }
            this.View.ObjHandTip.SetActiveWhenNeeded(true);
        }

        public void HideHandPoint()
        {
            this.View.ObjHandTip.SetActiveWhenNeeded(false);
        }
        
        public void ShowFloatTips(string ms,float delay=2.4f)
        {
            // Killing the canvas group's tweens stops any fade still running from an earlier
            // message. The text and alpha are then reset, and the message fades in over 0.22s with
            // a punch scale.
            this.View.CanvasGroupFloat.DOKill();
            this.View.DesTips.text = ms;
            this.View.CanvasGroupFloat.alpha = 0;
            this.View.CanvasGroupFloat.gameObject.SetActive(true);
            this.View.CanvasGroupFloat.DOFade(1, 0.22f);
            PanelAnimationMgr.DoPuch(this.View.CanvasGroupFloat.gameObject,1.2f,0.32f);
            // After delay seconds (2.4 by default), it fades to alpha 0 over 0.42s. The object
            // stays active and transparent, and the next call resets alpha and fades it in again.
            LeanTween.delayedCall(this.View.CanvasGroupFloat.gameObject, delay, () =>
            {
                this.View.CanvasGroupFloat.DOFade(0,0.42f).SetEase(Ease.InQuad).OnComplete(() =>
                {
                    
                });
            });
        }

        /// <summary>
        /// 显示得到物品的对话框
        /// </summary>
        /// <param name="items">得到哪些物品</param>
        public void ShowGetRewardsDialog(List<ItemInfo> items, string title = "", string info = "")
        {
            //只显示前4个物品
            if (items.Count == 0)
            {
                return;
            }

            // Every slot is hidden first so entries from an earlier, larger set don't linger. For
            // example, if the last call showed four items and this one shows two, slots 2 and 3
            // end up hidden.
            foreach (var btnItem in this.GetRewardsViewMgr.View.Rewards)
            {
                btnItem.gameObject.SetActiveWhenNeeded(false);
            }

            // Only the first four items are kept. Rewards is indexed directly by i, so it must
            // hold at least as many slots as items shown.
            var temp = items.Take(4).ToList();
            for (var i = 0; i < temp.Count; i++)
            {
                var btnItem = this.GetRewardsViewMgr.View.Rewards[i];
                var itemInfo = temp[i];

                btnItem.DesCount.text = $"{itemInfo.DisplayCount}";
                btnItem.DesName.text = $"{itemInfo.DisplayName}";
                ResMgr.Intance.SetSprite(btnItem.ImageIcon, itemInfo.IconName);
                // The icon box is forced to 76x76. If the sprite is smaller on either side,
                // SetNativeSize shrinks it to the sprite's own size instead of stretching it. A
                // 64x64 sprite shows at 64x64; a 128x128 sprite stays at 76x76.
                btnItem.ImageIcon.GetComponent<RectTransform>().sizeDelta = new Vector2(76, 76);
                var rect = btnItem.ImageIcon.sprite.rect;
                if (rect.width < 76 || rect.height < 76)
                {
                    btnItem.ImageIcon.SetNativeSize();
                }

                btnItem.gameObject.SetActiveWhenNeeded(true);
            }

            // An empty title falls back to the default heading. A null or empty info becomes an
            // empty string.
            this.GetRewardsViewMgr.View.DesTitle.text = string.IsNullOrEmpty(title) ? "获得奖励" : title;
            this.GetRewardsViewMgr.View.DesInfo.text = !string.IsNullOrEmpty(info) ? info : "";
            this.GetRewardsViewMgr.Open();
        }
        
        /// <summary>
        /// 飘一个奖励
        /// </summary>
        /// <param name="item"></param>
        public void ShowGetRewards(ItemInfo item)
        {
            // All the single-reward overloads end up in the string-count version below.
            ShowGetRewards(item.IconName, item.DisplayName,item.DisplayCount);
        }
        
        public void ShowGetRewards(string spName, string goodsName, int count = 1)
        {
            // The int is turned into text, so any count, including 1, is non-empty and shows with
            // the "x" separator.
            ShowGetRewards(spName, goodsName, count.ToString());
        }
        
        public void ShowGetRewards(string spName, string goodsName, string count,float duration=0.4f)
        {
            // The pop-up is taken from the pool and reparented under the view root at local zero.
            // This also resets a recycled object that was left at Y 156. SetAsLastSibling draws it
            // above earlier pop-ups.
            var rewardTips = PoolManager.Instance.Spawn("RewardTips");
            rewardTips.transform.SetParent(this.View.transform, false);
            rewardTips.transform.localPosition = Vector3.zero;
            rewardTips.transform.SetAsLastSibling();

            var item = rewardTips.GetComponent<RewardTips>();
            item.DesCount.text = count ?? "";
            item.DesName.text = goodsName;
            
            // A null or empty count hides the count label and clears the "x", so only the icon and
            // name are shown.
            if (string.IsNullOrEmpty(count))
            {
                item.DesCount.gameObject.SetActive(false);
                item.DesTextX.text = "";
            }
            else
            {
                item.DesCount.gameObject.SetActive(true);
                item.DesTextX.text = "x";
            }
            
            ResMgr.Intance.SetSprite(item.Icon, spName);
            item.Icon.SetNativeSize();
            // It stays inactive until the coroutine reaches it in the queue.
            rewardTips.SetActive(false);
            
            TempRewards.Add(rewardTips);

            // A new coroutine starts only when none is running. A running one picks up this entry
            // because its loop re-reads TempRewards on every pass.
            if (!DelayStartShow)
            {
                GameMgr.CoroutineMgr.Run(this.View.gameObject,DelayShowReward(duration));
            }
        }

        private bool DelayStartShow = false;
        /// <summary>
        /// Shows the head of the queue, waits 0.55s, removes it, and repeats until the list is
        /// empty. Each pop-up scales from 0.4 to 1 over 0.3s. Then, after time seconds (0.4 by
        /// default), it fades over 0.54s and rises to local Y 156 over 0.7s before going back to
        /// the pool. With those defaults each one lives about 1.4s, so consecutive pop-ups overlap.
        /// </summary>
        IEnumerator DelayShowReward(float time)
        {
            DelayStartShow = true;
            while (true)
            {
                if(TempRewards.Count<=0)
                    break;
                var go = TempRewards[0];
                go.transform.localScale=Vector3.one*0.4f;
                go.SetActive(true);
                var canvasGroup = go.GetComponent<CanvasGroup>();
                // Pooled objects come back faded to 0 from their last use, so alpha is restored.
                // Leftover DOTween and LeanTween animations are killed so an earlier use can't
                // interfere.
                canvasGroup.alpha = 1f;
                canvasGroup.DOKill();
                LeanTween.cancel(go);
                LeanTween.scale(go, Vector3.one, 0.3f).setEaseOutBack().setOnComplete(() =>
                {
                    canvasGroup.DOFade(0, 0.54f).SetDelay(time).SetEase(Ease.InQuad);
                    LeanTween.moveLocalY(go, 156, 0.7f).setDelay(time).setEaseInQuad().setOnComplete(() =>
                    {
                        PoolManager.Instance.UnSpawn(go);
                    });
                });
                
                yield return new WaitForSeconds(0.55f);
                // Removal happens after the wait, so the shown entry stays at index 0 while it
                // waits. New calls append behind it.
                TempRewards.Remove(go);
            }
            // Clearing the flag once the list is empty lets the next ShowGetRewards start a fresh
            // coroutine.
            DelayStartShow = false;
        }
        

        /// <summary>
        /// 显示出详情的Panel
        /// </summary>
        public void ShowItemInfoPanel(ItemInfo info,GameObject go)
        {
            // Forwards the item and the GameObject to ItemInfoTipsMgr, which decides how to place
            // and fill the detail panel.
            this.ItemInfoTipsMgr.Open(info, go);
        }

        public void ShowItemInfoPanel(ShopDefine info,GameObject go)
        {
            // Same as above for a shop entry.
            this.ItemInfoTipsMgr.Open(info, go);
        }

        /// <summary>
        /// 隐藏详情界面
        /// </summary>
        public void HideItemInfoPanel()
        {
            this.ItemInfoTipsMgr.Close();
        }

        /// <summary>
        /// 简易显示tip
        /// </summary>
        /// <param name="info"></param>
        public void ShowSimpleTip(string desTitle, string info, GameObject go)
        {
            // Forwards a plain title and text to the detail-tip manager instead of an item record.
            this.ItemInfoTipsMgr.ShowSimpleTip(desTitle, info, go);
        }

        #region DialogPopView

        /// <summary>
        /// 显示对话框,通用
        /// </summary>
        public void ShowDialogWindow(Action<bool> result, string title = "", string info = "", 
            string leftBtnName = "取消", string rightBtnName = "确定")
        {
            // Every handler plays a tap sound, invokes result, then hides the panel. Yes passes
            // true; No and the mask pass false.
            AudioController.Play("open_window");
            PanelAnimationMgr.OpenWindow(this.View.DialogPanelView);
            this.View.DialogPanelView.DesBtnNo.text = leftBtnName;
            this.View.DialogPanelView.DesBtnYes.text = rightBtnName;
            this.View.DialogPanelView.DesInfo.text = info;
            this.View.DialogPanelView.DesTitle.text = title;

            // The mask is optional. If MaskBg has no Button, tapping outside does nothing and only
            // the two buttons close the dialog.
            var maskBtn = this.View.DialogPanelView.MaskBg.GetComponent<Button>();
            if (maskBtn != null)
            {
                maskBtn.onClick.RemoveAllListeners();
                maskBtn.onClick.AddListener(() =>
                {
                    AudioController.Play("tap_button");
                    result.Invoke(false);
                    this.View.DialogPanelView.gameObject.SetActive(false);
                });
            }

            var btnYes = this.View.DialogPanelView.BtnYes.GetComponent<Button>();
            // Listeners are cleared before adding so a reopened dialog does not also fire the
            // callbacks of earlier dialogs.
            btnYes.onClick.RemoveAllListeners();
            btnYes.onClick.AddListener(() =>
            {
                AudioController.Play("tap_button");
                result.Invoke(true);
                this.View.DialogPanelView.gameObject.SetActive(false);
            });
            
            var btnNo = this.View.DialogPanelView.BtnNo.GetComponent<Button>();
            btnNo.onClick.RemoveAllListeners();
            btnNo.onClick.AddListener(() =>
            {
                AudioController.Play("tap_button");
                result.Invoke(false);
                this.View.DialogPanelView.gameObject.SetActive(false);
            });
        }

        #endregion
        

        #region 冒险界面使用的数据

        /// <summary>
        /// 显示获得物品的列表
        /// </summary>
        /// <param name="propData"></param>
        /// <param name="select">返回为null,那么代表不要</param>
        /// <param name="title"></param>
        /// <param name="info"></param>
        public void ShowRoleGetProp(AdCommonData propData,Action<PropData> select,string title="", string info="")
        {           
            // Wraps the single entry in a list and uses the list version.
            var temp = new List<AdCommonData>() {propData};
            ShowRoleGetProp(temp, select, title, info);
        }

        public void ShowRoleGetProp(List<AdCommonData> propDatas,Action<PropData> select, string title="", string info="")
        {
            // Input is blocked until the mask handler clears LimitControl. Only the mask gets a
            // listener and the reward slots get none, so select only ever receives null from this
            // panel.
            AdventureViewMgr.Instance.LimitControl = true;
            // At most three entries are shown. Rewards must have at least that many slots because
            // it is indexed by position.
            var temp = propDatas.Take(3).ToList();

            this.View.AdGetPropView.ObjDesSelect.SetActiveWhenNeeded(false);
            if (string.IsNullOrEmpty(title))
            {
                title = "获得物品";
            }
            if (string.IsNullOrEmpty(info))
            {
                info = "在冒险中发现了一些有用的物品";
            }
            PanelAnimationMgr.OpenWindow(this.View.AdGetPropView);
            this.View.AdGetPropView.DesInfo.text = info;
            this.View.AdGetPropView.DesTitle.text = title;
            // Ok and No are hidden because tapping the mask is the only way to close this panel.
            this.View.AdGetPropView.BtnOk.SetActiveWhenNeeded(false);
            this.View.AdGetPropView.BtnNo.SetActiveWhenNeeded(false);
            
            var maskBtn = this.View.AdGetPropView.MaskBg.GetComponent<Button>();
            maskBtn.onClick.RemoveAllListeners();
            
            foreach (var btnItem in this.View.AdGetPropView.Rewards)
            {
                btnItem.GetComponent<Button>().onClick.RemoveAllListeners();
                btnItem.gameObject.SetActiveWhenNeeded(false);
            }

            var count = -1;
            foreach (var data in temp)
            {
                count++;
                var btnItem = this.View.AdGetPropView.Rewards[count];
                ResMgr.Intance.SetSprite(btnItem.ImageIcon, data.ImageId);
                btnItem.DesName.text = data.Name;
                btnItem.DesCount.text = data.Count.ToString();
                // A count of 1 leaves the count blank. For example, 3 shows "3", and 0 shows "0"
                // because only 1 is blanked.
                if (data.Count == 1)
                {
                    btnItem.DesCount.text = "";
                }
                btnItem.gameObject.SetActiveWhenNeeded(true);
            }

            maskBtn.onClick.AddListener(() =>
            {
                AudioController.Play("tap_button");
                this.View.AdGetPropView.gameObject.SetActive(false);
                // The panel hides immediately. After 0.1s, LimitControl is released and then
                // select runs, so the callback sees controls already unlocked.
                LeanTween.delayedCall(0.1f, () =>
                {
                    AdventureViewMgr.Instance.LimitControl = false;
                    select.Invoke(null);
                });
            });
        }

        /// <summary>
        /// 显示得到物品的面板
        /// </summary>
        /// <param name="propDatas"></param>
        /// <param name="select"></param>
        public void ShowRoleSelectProp(List<PropData> propDatas, Action<PropData> select,string title="",string info="")
        {
            // This panel does not touch LimitControl. The selection hint is shown only when there
            // is at least one entry.
            var temp = propDatas.Take(3).ToList();
            this.View.AdGetPropView.ObjDesSelect.SetActiveWhenNeeded(temp.Count != 0);
            // An empty list is logged as an error, but the panel still opens and falls through to
            // case 0, where tapping the mask returns null.
            if (temp.Count < 1)
            {
                Debug.LogError("少于2个物品调用的选择弹窗");
            }

            if (string.IsNullOrEmpty(title))
            {
                title = "获得物品";
            }

            if (string.IsNullOrEmpty(info))
            {
                info = "在冒险中发现了一些有用的物品";
            }

            AudioController.Play("open_window");
            PanelAnimationMgr.OpenWindow(this.View.AdGetPropView);
            this.View.AdGetPropView.DesInfo.text = info;
            this.View.AdGetPropView.DesTitle.text = title;
            
            var maskBtn = this.View.AdGetPropView.MaskBg.GetComponent<Button>();
            maskBtn.onClick.RemoveAllListeners();
            
            foreach (var btnItem in this.View.AdGetPropView.Rewards)
            {
                btnItem.GetComponent<Button>().onClick.RemoveAllListeners();
                btnItem.gameObject.SetActiveWhenNeeded(false);
            }

            var count = -1;
            foreach (var data in temp)
            {
                count++;
                var btnItem = this.View.AdGetPropView.Rewards[count];
                // The icon and name come from a RolePropDefine built from the entry's GuidId, not
                // from fields on PropData.
                var cPropData = new RolePropDefine(data.GuidId);
                ResMgr.Intance.SetSprite(btnItem.ImageIcon, cPropData.ImageId);
                btnItem.DesName.text = cPropData.Name;
                btnItem.DesCount.text = data.Count > 1 ? $"{data.Count}" : "";
                btnItem.gameObject.SetActiveWhenNeeded(true);
            }
            
            // One entry is accepted by tapping the mask, which returns propDatas[0]. With two or
            // three entries the mask has no listener, so the player must tap a slot to close the
            // panel.
            switch (temp.Count)
            {
                case 0:
                {
                    maskBtn.onClick.AddListener(() =>
                    {
                        AudioController.Play("tap_button");
                        this.View.AdGetPropView.gameObject.SetActive(false);
                        select.Invoke(null);
                    });
                    break;
                }
                case 1:
                {
                    maskBtn.onClick.AddListener(() =>
                    {
                        AudioController.Play("tap_button");
                        this.View.AdGetPropView.gameObject.SetActive(false);
                        select.Invoke(propDatas[0]);
                    });
                    break;
                }
                default:
                {
                    // Listeners go on every slot, not just the filled ones, but hidden slots can't
                    // be clicked. Each handler hides the panel and returns the matching entry.
                    foreach (var btnItem in this.View.AdGetPropView.Rewards)
                    {
                        btnItem.GetComponent<Button>().onClick.AddListener(() =>
                        {
                            AudioController.Play("tap_button");
                            this.View.AdGetPropView.gameObject.SetActive(false);
                            // The slot's position in Rewards maps it to the entry shown there. For
                            // example, tapping slot 2 returns propDatas[2], because slot i was
                            // filled from the i-th entry.
                            var index = this.View.AdGetPropView.Rewards.IndexOf(btnItem);
                            select.Invoke(propDatas[index]);
                        });
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 从数据中得到一个Ad的数据,并显示.补充事件的选择提示
        /// </summary>
        public void ShowAdEvent(AdCommonData propData, Action<bool> select, string title="", 
            string info="", string desOk="", string desNo="")
        {
            // Wraps the single entry in a list and uses the list version.
            var temp = new List<AdCommonData>() {propData};
            ShowAdEvent(temp, select, title, info,desOk,desNo);
        }
        
        /// <summary>
        /// 增加事件的选择提示判断
        /// </summary>
        public void ShowAdEvent(List<AdCommonData> propDatas, Action<bool> select, string title="", 
            string info="", string desOk="", string desNo="")
        {
            // Input is locked until one of the close handlers below releases LimitControl.
            AdventureViewMgr.Instance.LimitControl = true;
            var temp = propDatas.Take(3).ToList();
            
            if (string.IsNullOrEmpty(title))
            {
                title = "冒险事件";
            }
            var maskBtn = this.View.AdGetPropView.MaskBg.GetComponent<Button>();
            maskBtn.onClick.RemoveAllListeners();

            // Ok and No are shown only when their label is non-empty. With both empty, the mask
            // closes the panel and reports true after 0.1s. Otherwise the mask has no listener, so
            // the player must press a visible button.
            this.View.AdGetPropView.BtnOk.gameObject.SetActiveWhenNeeded(!string.IsNullOrEmpty(desOk));
            this.View.AdGetPropView.BtnNo.gameObject.SetActiveWhenNeeded(!string.IsNullOrEmpty(desNo));
            if (string.IsNullOrEmpty(desOk)&&string.IsNullOrEmpty(desNo))
            {
                maskBtn.onClick.AddListener(() =>
                {
                    AudioController.Play("close_panel");
                    this.View.AdGetPropView.gameObject.SetActive(false);
                    LeanTween.delayedCall(0.1f, () =>
                    {
                        AdventureViewMgr.Instance.LimitControl = false;
                        select(true);
                    });
                });
            }
            PanelAnimationMgr.OpenWindow(this.View.AdGetPropView);
            this.View.AdGetPropView.DesInfo.text = info;
            this.View.AdGetPropView.DesTitle.text = title;
            this.View.AdGetPropView.DesOk.text = desOk;
            this.View.AdGetPropView.DesNo.text = desNo;

            // The entries here are for display only. Slots are hidden first, and then up to three
            // are filled.
            this.View.AdGetPropView.ObjDesSelect.SetActiveWhenNeeded(false);
            foreach (var btnItem in this.View.AdGetPropView.Rewards)
            {
                btnItem.gameObject.SetActiveWhenNeeded(false);
            }
            
            var count = -1;
            foreach (var data in temp)
            {
                count++;
                var btnItem = this.View.AdGetPropView.Rewards[count];
                ResMgr.Intance.SetSprite(btnItem.ImageIcon, data.ImageId);
                btnItem.DesName.text = data.Name;
                btnItem.DesCount.text = data.Count > 1 ? $"{data.Count}" : "";
                btnItem.gameObject.SetActiveWhenNeeded(true);
            }
            
            var btnOk = this.View.AdGetPropView.BtnOk.GetComponent<Button>();
            var btnNo = this.View.AdGetPropView.BtnNo.GetComponent<Button>();
            // Old listeners are removed so each press fires only this call's select.
            btnOk.onClick.RemoveAllListeners();
            btnNo.onClick.RemoveAllListeners();
            // Ok reports true and No reports false. The panel hides at once, and after 0.1s
            // LimitControl is released before select runs.
            btnOk.onClick.AddListener(() =>
            {
                AudioController.Play("tap_button");
                LeanTween.delayedCall(0.1f, () =>
                {
                    AdventureViewMgr.Instance.LimitControl = false;
                    select(true);
                });
                this.View.AdGetPropView.gameObject.SetActiveWhenNeeded(false);
            });

            btnNo.onClick.AddListener(() =>
            {
                AudioController.Play("tap_button");
                LeanTween.delayedCall(0.1f, () =>
                {
                    AdventureViewMgr.Instance.LimitControl = false;
                    select(false);
                });
                this.View.AdGetPropView.gameObject.SetActiveWhenNeeded(false);
            });
        }

        /// <summary>
        /// The title and info are used as given, with no fallback text.
        /// </summary>
        public void ShowAdShop(List<AdCommonData> propDatas, Action<AdCommonData> select, string title="", 
            string info="")
        {
            AdventureViewMgr.Instance.LimitControl = true;
            var temp = propDatas.Take(3).ToList();
            
            var maskBtn = this.View.AdShopView.MaskBg.GetComponent<Button>();
            maskBtn.onClick.RemoveAllListeners();
            // Closing with the mask waits 0.1s, then hides the panel and unlocks input. It never
            // calls select.
            maskBtn.onClick.AddListener(() =>
            {
                LeanTween.delayedCall(0.1f, () =>
                {
                    this.View.AdShopView.gameObject.SetActiveWhenNeeded(false);
                    AudioController.Play("close_panel");
                    AdventureViewMgr.Instance.LimitControl = false;
                });
            });
            PanelAnimationMgr.OpenWindow(this.View.AdShopView);
            this.View.AdShopView.DesInfo.text = info;
            this.View.AdShopView.DesTitle.text = title;
            
            foreach (var btnItem in this.View.AdShopView.Rewards)
            {
                btnItem.GetComponent<Button>().onClick.RemoveAllListeners();
                btnItem.gameObject.SetActiveWhenNeeded(false);
            }
            var curIndex = -1;
            foreach (var data in temp)
            {
                curIndex++;
                var btnItem = this.View.AdShopView.Rewards[curIndex];
                // Each slot's handler captures its own data entry. It hides the panel, unlocks
                // input and passes that entry right away, with no delay.
                btnItem.GetComponent<Button>().onClick.AddListener(() =>
                {
                    AudioController.Play("tap_button");
                    this.View.AdShopView.gameObject.SetActive(false);
                    AdventureViewMgr.Instance.LimitControl = false;
                    select.Invoke(data);
                });
                // Only entries of type Prop refresh the slot's icon and name from RolePropDefine.
                // For other types, those visuals are left as they were.
                if (data.Type == AdGoodType.Prop)
                {
                    var cPropData = new RolePropDefine(data.Id);
                    ResMgr.Intance.SetSprite(btnItem.ImageIcon, cPropData.ImageId);
                    btnItem.DesName.text = cPropData.Name;
                }

                btnItem.gameObject.SetActiveWhenNeeded(true);
            }
        }

        #endregion

    }
}
