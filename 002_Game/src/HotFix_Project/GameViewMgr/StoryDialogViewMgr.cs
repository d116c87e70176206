/*
 * Runs a story dialog panel. InitData turns "speaker:text" lines into four parallel lists: image
 * id, speaker name, text and skin. StartDialog stores a finish callback and shows the entry at
 * CurDialogIndex. Each click on the view's button either completes the running typewriter tween or
 * moves to the next entry. Speakers whose name is a role job name appear on the left with a name
 * badge, other known speakers appear on the right with a skin, and unknown speakers show text
 * only. After the last entry the callback runs and the panel closes.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class StoryDialogViewMgr
    {
        /// <summary>
        /// Assigned by Init, which replaces it with a new manager on every call.
        /// </summary>
        public static StoryDialogViewMgr Instance;

        public StoryDialogView View;

        /// <summary>
        /// True while a typewriter tween runs, and GoNext uses it to choose between finishing the
        /// text and advancing.
        /// </summary>
        public bool IsWriting;

        public int CurDialogIndex;

        private System.Action _finishAction;

        /// <summary>
        /// TempIds, TempSkin, TempNames and TempDes stay parallel because InitData appends exactly
        /// one item to each per accepted line, so index i in all four describes the same dialog
        /// entry.
        /// </summary>
        private List<string> TempIds;

        private List<string> TempSkin;

        private List<string> TempNames;

        
        private List<string> TempDes;

        /// <summary>
        /// Captured once in the constructor, and GoNextDialog checks membership here to decide
        /// whether a speaker goes on the left.
        /// </summary>
        private List<string> RoleNames;
        /// <summary>
        /// Seconds per character, so a 20 character line at 0.1 types for 2 seconds.
        /// </summary>
        public float TypeWriteTime = 0.1f;
        public static void Init(StoryDialogView view)
        {
            Instance = new StoryDialogViewMgr(view);
        }
        public StoryDialogViewMgr(StoryDialogView view)
        {
            View = view;
            TempIds=new List<string>();
            TempNames=new List<string>();
            TempSkin=new List<string>();
            TempDes=new List<string>();
            RoleNames = GameGloble.RoleJobConfigs.Select(p => p.Name).ToList();
            // Routes every button click through GoNext, so a click mid-typing finishes the text
            // instead of skipping the line.
            EventTriggerListener.Get(View.BtnClick).onClick = GoNext;
        }

        /// <summary>
        /// Resets the index and all lists before parsing, so calling it again discards the previous
        /// dialog.
        /// </summary>
        public void InitData(List<string> ms)
        {
            CurDialogIndex = 0;
            TempIds.Clear();
            TempSkin.Clear();
            TempNames.Clear();
            TempDes.Clear();
            
            foreach (var m in ms)
            {
                if (string.IsNullOrEmpty(m))
                    continue;
                // "A:hi" splits into two parts and is kept, while "A:b:c" (three parts) is logged
                // and skipped, and so is "A:" (one part after empty entries are removed), so text
                // containing a colon drops the whole line.
                var dialoginfo = m.Split(new[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (dialoginfo.Length != 2)
                {
                    Debug.LogError("对话缺少冒号=> \n" + $"对话信息:{ms}\n" + $"单句信息{m}");
                    continue;
                }
                string heroName = dialoginfo[0];
                string des = dialoginfo[1];
                var imageid = "";
                var skin = "";
                if (GameGloble.MapHeroConfigsUseName.ContainsKey(heroName))
                {
                    HeroDefine hero = GameGloble.MapHeroConfigsUseName[heroName];
                    imageid = hero.ImageId;
                    // For heroes with this ExName, rarity N, R and SR map to skins a, b and c; any
                    // other rarity or hero keeps the empty skin.
                    if (hero.ExName == "小怪")
                    {
                        switch (hero.Rare)
                        {
                            case Rare.N:
                                skin = "a";
                                break;
                            case Rare.R:
                                skin = "b";
                                break;
                            case Rare.SR:
                                skin = "c";
                                break;
                        }
                    }
                }
                else
                {
                    RoleJobDefine job = GameGloble.RoleJobConfigs.FirstOrDefault(p => p.Name == heroName);
                    // An unknown speaker gets an empty id and name but keeps its text, which
                    // GoNextDialog shows as portraitless text.
                    if (job == null)
                    {
                        TempIds.Add("");
                        TempNames.Add("");
                        TempDes.Add(des);
                        TempSkin.Add(skin);
                        continue;
                    }
                    imageid = job.GuidId;
                }

                TempIds.Add(imageid);
                TempNames.Add(heroName);
                TempDes.Add(des);
                TempSkin.Add(skin);
            }
        }
        private void GoNext(GameObject obj)
        {
            if (IsWriting)
            {
                // Completing the tweens with DOKill(true) shows the full line at once, and the
                // method returns without advancing.
                View.DesRightContent.DOKill(true);
                View.DesLeftContent.DOKill(true);
                IsWriting = false;
                return;
            }
            // The index is advanced before the bounds check: with 3 entries, a click on index 2
            // makes it 3, and 3 >= 3 ends the dialog.
            CurDialogIndex++;
            AudioController.Play("tap_bag");
            if (CurDialogIndex >= TempDes.Count)
            {
                LeanTween.delayedCall(0.1f, () =>
                {
                    _finishAction?.Invoke();
                    Close();
                    
                });
                return;
            }
            GoNextDialog();
        }

        /// <summary>
        /// The index is not reset here, so InitData must run first for the dialog to start from the
        /// first entry.
        /// </summary>
        public void StartDialog(System.Action finish = null)
        {
            _finishAction = finish;
            GoNextDialog();
        }
        
        public void GoNextDialog()
        {
            View.gameObject.SetActiveWhenNeeded(true);
            IsWriting = true;
            View.ObjTip.SetActiveWhenNeeded(false);
            // If InitData accepted no lines, the panel only shows the tip and no text is typed.
            if (CurDialogIndex > TempIds.Count-1)
            {
                IsWriting = false;
                View.ObjTip.SetActiveWhenNeeded(true);
                return;
            }

            var guid = TempIds[CurDialogIndex];
            var name = TempNames[CurDialogIndex];
            var des = TempDes[CurDialogIndex];
            var skin = TempSkin[CurDialogIndex];
            // Both sides are hidden first so that exactly one side is shown for the current entry.
            View.CanvasGroupLeft.alpha = 0;
            View.CanvasGroupRight.alpha = 0;
            var aniText = View.DesLeftContent;
            if (string.IsNullOrEmpty(guid))
            {
                View.CanvasGroupLeft.alpha = 1;
                View.ObjDesNameLeft.SetActiveWhenNeeded(false);
                View.DesLeftContent.transform.localPosition = Vector3.zero;
                View.DesLeftContent.GetComponent<RectTransform>().sizeDelta = new Vector2(580, 132);
                View.LeftSkeletonGraphic.gameObject.SetActiveWhenNeeded(false);
                View.RightSkeletonGraphic.gameObject.SetActiveWhenNeeded(false);
            }
            else
            {
                // The portrait prefab is loaded from Resources by the entry's image id.
                var ss = Resources.Load<GameObject>("HeroRelation/" + guid).GetComponent<HeroRelation>();
                if (RoleNames.Contains(name) )
                {
                    
                    View.CanvasGroupLeft.alpha = 1;
                    View.ObjDesNameLeft.SetActiveWhenNeeded(true);
                    View.DesLeftContent.transform.localPosition = new Vector3(96,0,0);
                    View.DesLeftContent.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 132);
                    View.LeftSkeletonGraphic.skeletonDataAsset = ss.SkeletonDataAsset;
                    // The graphic is deactivated while its skeleton data is swapped and rebuilt by
                    // Initialize(true), then reactivated.
                    View.LeftSkeletonGraphic.gameObject.SetActive(false);
                    View.LeftSkeletonGraphic.Initialize(true);
                    View.LeftSkeletonGraphic.gameObject.SetActive(true);
                    View.DesLeftName.text = name;
                }
                else
                {
                    aniText = View.DesRightContent;
                    View.CanvasGroupRight.alpha = 1;
                    View.RightSkeletonGraphic.skeletonDataAsset = ss.SkeletonDataAsset;
                    View.RightSkeletonGraphic.gameObject.SetActive(false);
                    // A skin is applied only on the right side, which is where non-role speakers
                    // appear.
                    View.RightSkeletonGraphic.initialSkinName = skin;
                    View.RightSkeletonGraphic.Initialize(true);
                    View.RightSkeletonGraphic.gameObject.SetActive(true);
                    View.DesRightName.text = name;
                    
                }
            }
            
            // Killing any earlier tween on this text stops it from writing over the new line.
            aniText.DOKill();
            aniText.text = "";
            float time = TypeWriteTime * des.Length;
            // On completion the final text is set, writing ends, and the tip appears to prompt the
            // next click.
            aniText.DOText(des, time).OnComplete(() =>
            {
                aniText.text = des;;
                IsWriting = false;
                View.ObjTip.SetActiveWhenNeeded(true);
            });
        }

        public void Open()
        {
            View.gameObject.SetActiveWhenNeeded(true);
        }

        public void Close()
        {
            View.gameObject.SetActiveWhenNeeded(false);
        }
    }
}
