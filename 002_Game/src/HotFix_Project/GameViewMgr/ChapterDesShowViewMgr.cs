/*
 * Shows story intro text with screen fades and a typewriter effect, at most once per key stored in
 * PlayerPrefs. CheckGameStartDes and CheckFinishChapterDes decide whether to show anything, and
 * otherwise call finish(false). ShowChapterDes fades in, opens the view and types the text. Taps
 * on the mask go to GoNext, which ignores them until typing ends, then either types the queued
 * second text or fades out, calls finish(true) and closes. IsFinishShow, _nextAction and
 * _finishAction carry this state between the fade callbacks and the taps.
 */
#region

using System;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace HotFix_Project.GameViewMgr
{
    public class ChapterDesShowViewMgr : ViewMgrBase
    {
        public static ChapterDesShowViewMgr Instance;
        public ChapterDesShowView View;
        /// <summary>
        /// True only once a text has finished typing; it gates taps in GoNext.
        /// </summary>
        public bool IsFinishShow;
        public string KeyChapterDesShow
        {
            get
            {
                // Without a current role, a new roleJob00 role with new LeaderData is used so the
                // key can still be built.
                var role = StoryGameViewMgr.Instance.CurRole;
                if (role == null)
                {
                    role = new RoleJobDefine("roleJob00");
                    role.Data = new LeaderData();
                }
                // The key is per user, role, chapter and stage, e.g.
                // "42-roleJob01-2-0-ChapterDesShow".
                return $"{GameGloble.Role.UserID}-{role.GuidId}-{role.Data.Chapter}-{role.Data.Stage}-ChapterDesShow";
            }
        }
        public string KeyGameStartDesShow
        {
            get
            {
                return $"{GameGloble.Role.UserID}-GameStartShow";
            }
        }

        /// <summary>
        /// Set while a second page is waiting; GoNext runs it instead of finishing.
        /// </summary>
        private Action _nextAction;
        private Action<bool> _finishAction;

        public ChapterDesShowViewMgr(ChapterDesShowView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(view.MaskBg.gameObject).onClick = GoNext;
        }

        void GoNext(GameObject obj)
        {
            if (!IsFinishShow)
                return;
            if (_nextAction == null)
            {
                // Cleared before the fade so further taps during it do nothing and finish runs
                // once.
                IsFinishShow = false;
                ScreenFadeMgr.Instance.FadeIn(0.6f, () =>
                {
                    _finishAction?.Invoke(true);
                    Close(null);
                    ScreenFadeMgr.Instance.FadeOut(0.6f);
                });
                return;
            }
            // Plays the queued second page.
            _nextAction.Invoke();
                    
        }

        public static void Init(ChapterDesShowView view)
        {
            Instance = new ChapterDesShowViewMgr(view);
        }

        public void ClearAllKey()
        {
            // Both keys are built from the current user and role, so only the current role's
            // current chapter key is removed.
            if (PlayerPrefs.HasKey(KeyChapterDesShow))
                PlayerPrefs.DeleteKey(KeyChapterDesShow);
            if (PlayerPrefs.HasKey(KeyGameStartDesShow))
                PlayerPrefs.DeleteKey(KeyGameStartDesShow);
        }

        public override void Open()
        {
            base.Open();
            AudioController.PlayMusic("ChapterDes");
        }

        /// <summary>
        /// 报幕
        /// </summary>
        public bool CheckNeedShowChapterDes()
        {
            //目前是1-1 需要报幕
            var cur = StoryGameViewMgr.Instance.CurRole;
            // Only stage 0 of a chapter has an intro.
            if (cur.Data.Stage != 0)
                return false;
            //第一次需要报幕
            if (PlayerPrefs.HasKey(KeyChapterDesShow))
                return false;
            return true;
        }

        public bool CheckNeedShowGameDes()
        {
            var maxStage = GameGloble.Role.Castle[0].Leader.Stage;
            //非序章状态
            if (maxStage > 0)
            {
                return false;
            }

            var castle = GameGloble.Role.Castle;
            var oneCastle = castle.Count == 1;
            var isChapter0 = castle[0].Leader.Chapter == 0;
            var isStage0 = castle[0].Leader.Stage == 0;
            var key = KeyGameStartDesShow;
            var firstStart = !PlayerPrefs.HasKey(key);
            // All four must hold: a single castle, chapter 0, stage 0, and no start key stored
            // yet.
            if (oneCastle && isChapter0 && isStage0 && firstStart)
            {
                // The key is written here, so calling this method uses up the one-time game-start
                // intro.
                PlayerPrefs.SetInt(key, 1);
                return true;
            }

            return false;
        }

        public void CheckGameStartDes(Action<bool> finish)
        {
            var need = CheckNeedShowGameDes();
            if (need)
            {
                // Two pages: the first chapter config's text, then the text for the castle's race
                // at chapter 0, stage 0.
                string startDes = GameGloble.ChapterConfigs[0].Des;

                var castle = GameGloble.Role.Castle;
                var race = castle[0].Race;
                string chDes = GameGloble.ChapterConfigs.FirstOrDefault(p =>
                    p.Race == race && p.Chapter == 0 && p.Stage == 0).Des;
                ShowChapterDes(finish, startDes, chDes);
            }
            else
            {
                finish.Invoke(false);
            }
        }

        public void CheckFinishChapterDes(Action<bool> finish)
        {
            var need = CheckNeedShowChapterDes();
            if (need)
            {
                var curRole = StoryGameViewMgr.Instance.CurRole;
                var curChapter = curRole.Data.Chapter;
                // The intro text is the config matching the role's race and current chapter at
                // stage 0.
                string des = GameGloble.ChapterConfigs.FirstOrDefault(p =>
                    p.Race == curRole.Race && p.Chapter == curChapter && p.Stage == 0).Des;
                ShowChapterDes(finish, des);
            }
            else
            {
                finish.Invoke(false);
            }
        }

        public void ShowChapterDes(Action<bool> finish,string showDes,string nextDes = "")
        {
            IsFinishShow = false;
            _finishAction = finish;
            _nextAction = null;
            // The key is stored before anything is shown, so the intro is not repeated even if the
            // view is left early.
            PlayerPrefs.SetInt(KeyChapterDesShow, 1);
            ScreenFadeMgr.Instance.FadeIn(1, () =>
            {
                // Text is cleared before opening so the previous intro does not show during the
                // fade out.
                View.Des.text = "";
                Open();
                ScreenFadeMgr.Instance.FadeOut(1.4f, () =>
                {
                    // Typing starts 0.6 seconds after the fade out begins, and IsFinishShow
                    // becomes true when typing completes.
                    LeanTween.delayedCall(0.6f,
                        () => { View.TypeWriterFade.GoTypeWrite(showDes, () => { IsFinishShow = true; }); });

                    if (string.IsNullOrEmpty(nextDes))
                        return;
                    // A second page is queued only when nextDes is given. It fades the current
                    // text out, restores full white after the alpha fade, types nextDes, then
                    // clears _nextAction so the following tap finishes.
                    _nextAction = () =>
                    {
                        IsFinishShow = false;
                        View.Des.DOFade(0, 0.6f).OnComplete(() =>
                        {
                            View.Des.text = "";
                            View.Des.color = Color.white;
                            View.TypeWriterFade.GoTypeWrite(nextDes, () =>
                            {
                                IsFinishShow = true;
                                _nextAction = null;
                            });
                        });
                    };
                });
            });
        }
    }
}
