/*
 * Runs a numbered tutorial from step 0 to 13 and stores the current step per user in PlayerPrefs
 * through Step; 13 or more counts as finished. Setup writes the stored step back, corrects it from
 * the account's saved progress and, if the tutorial is unfinished, registers observers on a helper
 * GameObject. Notifications such as "OpenView", "FightStart", "FightWin", "CastleLvUp",
 * "OpenTreasure" and "TavernSelectBossGo" then advance Step and move the hand pointer and masks to
 * the next control. Init must run before Setup or any static member, because FinishTutorial reads
 * Step through Instance. During fights the steps also drive scripted grid selections and timed
 * LeanTween and DOTween sequences.
 */
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class TutorialMgr
    {
        /// <summary>
        /// Set only by Init; FinishTutorial and Setup dereference it.
        /// </summary>
        public static TutorialMgr Instance;
        /// <summary>
        /// Created only when AddObserver runs at step 10 or below, so it stays null later;
        /// FightStart checks for that.
        /// </summary>
        public TutorialView View;
        public Transform ViewEmpty;
        /// <summary>
        /// Counts taps on the click point during step 2; OnClickPoint picks the scripted grid
        /// selection from its value.
        /// </summary>
        public int FightPro;
        /// <summary>
        /// Guids of heroes whose detail panel was already shown at step 4, so each hero is
        /// explained once per instance; the list is not written to PlayerPrefs.
        /// </summary>
        public List<string> HaveShowHero;
        public static bool FinishTutorial => Instance.Step >= 13;
        /// <summary>
        /// Keyed by user ID so that each account on the device keeps its own step.
        /// </summary>
        public static string TutoralKey => $"{GameGloble.Role.UserID}_tutoral";
        /// <summary>
        /// Every read goes to PlayerPrefs. Setting the step also mirrors it into
        /// U3dFightMgr.TutorialStep whenever a fight manager exists.
        /// </summary>
        public int Step
        {
            set
            {
                if (U3dFightMgr.Instance != null)
                    U3dFightMgr.Instance.TutorialStep = value;
                PlayerPrefs.SetInt(TutoralKey, value);
            }
            get
            {
                if (PlayerPrefs.HasKey(TutoralKey))
                    return PlayerPrefs.GetInt(TutoralKey);
                Debug.Log("本地没有发现key,新手引导步骤返回0");
                return 0;
            }
        }
        public static void Init()
        {
            Instance = new TutorialMgr();
        }

        /// <summary>
        /// Instantiates the TutorialView prefab from Resources under the shared view root and
        /// returns its TutorialView component.
        /// </summary>
        TutorialView CreatViewFromResoure()
        {
            GameObject go = GameObject.Instantiate(Resources.Load<GameObject>("TutorialView"));
            go.transform.SetParent(ViewMgr.Views.transform);
            go.transform.localScale = Vector3.one;
            go.SetActiveWhenNeeded(true);
            return go.GetComponent<TutorialView>();
        }
        TutorialMgr()
        {
            HaveShowHero = new List<string>();
        }
        /// <summary>
        /// Registers every handler with ViewEmpty as owner. The view and the fight, castle,
        /// treasure and tavern handlers are set up only at step 10 or below. FightStart and the
        /// three main-view selection handlers are registered at any step, and each of them returns
        /// early once FinishTutorial is true.
        /// </summary>
        void AddObserver()
        {
            ViewEmpty = new GameObject("TutorialMgr Creat GameObject").transform;
            GameMgr.NotificationCentre.AddObserver(ViewEmpty, "OpenView", UpdateStep);
            if (Step <= 10)
            {
                View = CreatViewFromResoure();
                EventTriggerListener.Get(View.BtnClickPoint).onClick = OnClickPoint;
                EventTriggerListener.Get(View.TutorialChaDetailView.BtnBack).onClick = OnCloseDetail;
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "FightWin", FightWin);
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "FightEveryRoundStart", EveryRoundStart);
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "OnSelectActiveHero", OnSelectActiveHero);
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "CastleLvUp", CastleLvUp);
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "OpenTreasure", OpenTreasure);
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "TavernSelectOneBoss", TavernSelectOneBoss);
                GameMgr.NotificationCentre.AddObserver(ViewEmpty, "TavernSelectBossGo", TavernSelectBossGo);
            }
            GameMgr.NotificationCentre.AddObserver(ViewEmpty, "FightStart", FightStart);
            GameMgr.NotificationCentre.AddObserver(ViewEmpty, "MainViewSelectModelGuanQia", OnClickMainViewGuanQiaBtn);
            GameMgr.NotificationCentre.AddObserver(ViewEmpty, "MainViewSelectModelJvQing", OnClickMainViewJvQingBtn);
            GameMgr.NotificationCentre.AddObserver(ViewEmpty, "MainViewSelectModelBiSai", OnClickMainViewBiSaiChang);
        }
        /// <summary>
        /// Needs GameGloble.Role and U3dFightMgr.Instance to exist. Order matters: the step is
        /// synced and corrected by DoCheckIsOldAccount before observers and the boss choice depend
        /// on it.
        /// </summary>
        public void Setup()
        {
            // Reassigning the stored value pushes it into the fight manager and writes the key, so
            // a missing key becomes an explicit 0.
            Step = Step;
            var roleId = GameGloble.Role.UserID;
            // 设置
            U3dFightMgr.Instance.UserId = roleId.ToString();
            DoCheckIsOldAccount();
            Debug.Log($"<color=orange>新手引导初始化:{Step}</color>");
            if (!FinishTutorial)
            {
                Instance.AddObserver();
                if (Instance.Step < 1)
                {
                    // 选中boss
                    GameGloble.Role.CurBossId = GameGloble.StageConfigs[0].TavernManId;
                }
            }
            // From step 10 on, FightHelp picks the boss; this also runs when the tutorial is
            // already finished.
            if (Step >= 10)
            {
                GameGloble.Role.CurBossId = HotFix_Project.Fight.FightHelp.GetCurBossId();
            }
            if (FinishTutorial) return;
            // Makes UpdateStep run its MainView case now, with the main view as sender.
            GameMgr.NotificationCentre.PostNotification(MainViewMgr.Instance.View, "OpenView", null);
        }

        /// <summary>
        /// Rebuilds the step from saved account progress, overriding the stored value. The checks
        /// run in order. Two or more entries in WinBossCount, or a Lv above 0, end the tutorial at
        /// 13. No entry restarts at 0. Otherwise tutorialMan win counts 1, 2 and 3 map to steps 3,
        /// 5 and 7, and any other count or boss keeps the stored step. Example: wins {tutorialMan:
        /// 2} with castle level 0 give 5; with castle level 1 the step becomes 8, and then 9 if
        /// Chest is empty.
        /// </summary>
        void DoCheckIsOldAccount()
        {
            if (GameGloble.Role.WinBossCount.Count >= 2)
            {
                Step = 13;
                return;
            }
            if (GameGloble.Role.Lv > 0)
            {
                Step = 13;
                return;
            }
            if (GameGloble.Role.WinBossCount.Count < 1)
            {
                Step = 0;
                return;
            }
            if (GameGloble.Role.WinBossCount.ContainsKey("tutorialMan"))
            {
                switch (GameGloble.Role.WinBossCount["tutorialMan"])
                {
                    case 1: Step = 3; break;
                    case 2: Step = 5; break;
                    case 3: Step = 7; break;
                }
            }
            // A first castle above level 0 resumes at 8, the value CastleLvUp sets.
            if (Step < 10)
            {
                if (GameGloble.Role.Castle[0].Lv != 0)
                {
                    Step = 8;
                }
            }
            // An empty Chest collection moves 8 on to 9, the value OpenTreasure sets.
            if (Step == 8 && GameGloble.Role.Chest.Count == 0)
            {
                Step = 9;
            }
        }

        /// <summary>
        /// Closes the hero detail panel and the full-screen mask that OnSelectActiveHero opened.
        /// </summary>
        void OnCloseDetail(GameObject obj)
        {
            AudioController.Play("close_panel");
            View.TutorialChaDetailView.gameObject.SetActive(false);
            View.ObjMaskAll.SetActive(false);
        }
        /// <summary>
        /// Builds the lookup from grid position to blank cell once, on the first call. Cell i goes
        /// to (i % 5, i / 5) and is renamed to match; for example, i = 7 becomes (2, 1) and is
        /// named 2x1.
        /// </summary>
        public void Refresh(HeroData data)
        {
            if (View.TutorialChaDetailView.MapMoveRanges == null)
            {
                View.TutorialChaDetailView.MapMoveRanges = new Dictionary<Vector2, GameObject>();
                for (int i = 0; i < View.TutorialChaDetailView.MoveRangesBlank.Count; i++)
                {
                    GameObject go = View.TutorialChaDetailView.MoveRangesBlank[i];
                    int xx = i % 5;
                    int yy = i / 5;
                    Vector2 v = new Vector2(xx, yy);
                    View.TutorialChaDetailView.MapMoveRanges.Add(v, go);
                    go.name = $"{xx}x{yy}";
                }
            }
        }
        /// <summary>
        /// Acts at step 4 only, the first time each hero is selected. It opens the detail panel for
        /// the current hero and fills it: texts by piece type, location from the first matching
        /// ChessConfigs entry, and sprites named from the guid and the piece name.
        /// </summary>
        private void OnSelectActiveHero()
        {
            if (FinishTutorial) return;
            if (Step != 4) return;
            var man = FightMainMgr.Instance.CurHeroMgr;
            var guid = man.FightHeroData.Config.GuidId;
            if (HaveShowHero.Contains(guid))
            {
                return;
            }
            HaveShowHero.Add(guid);
            // 播放动画
            PanelAnimationMgr.OpenWindow(View.TutorialChaDetailView);
            AudioController.Play("open_window");
            View.ObjMaskAll.SetActive(true);

            Refresh(man.Data);
            Character c = man.Data.Character;

            ChessDefine Cfg = GameGloble.ChessConfigs.FirstOrDefault(p => p.Character == c);
            string Describe = "";
            string s = "";
            string resName = "";
            // Each of the four piece types picks its word image and texts; any other value leaves
            // all three empty.
            switch (c)
            {
                case Character.兵:
                    resName = "imageWord_0";
                    Describe = "兵卒";
                    s = "行动缓慢,适合担当肉盾";
                    break;
                case Character.马:
                    resName = "imageWord_2";
                    Describe = "马兵";
                    s = "'日'字形移动,范围输出给力";
                    break;
                case Character.炮:
                    resName = "imageWord_3";
                    Describe = "炮兵";
                    s = "可以远程攻击敌人,但必须中间隔着一个单位";
                    break;
                case Character.车:
                    resName = "imageWord_1";
                    Describe = "车兵";
                    s = "爆发高,远距离移动可以冲撞敌人";
                    break;
            }
            string resNameCharacter = c.ToString();
            View.TutorialChaDetailView.DesCharacter.text = Describe;
            View.TutorialChaDetailView.DesCharacterPoition.text = Cfg.Location;
            View.TutorialChaDetailView.DesCharacterDes.text = s;
            ResMgr.Intance.SetSprite(View.TutorialChaDetailView.ImageHero, $"rawImage_{guid}");
            ResMgr.Intance.SetSprite(View.TutorialChaDetailView.ImageCharacter, resNameCharacter);
            View.TutorialChaDetailView.ImageCharacter.SetNativeSize();
            ResMgr.Intance.SetSprite(View.TutorialChaDetailView.ImageCharacterWord, resName);
            View.TutorialChaDetailView.ImageCharacterWord.SetNativeSize();
            ResMgr.Intance.SetSprite(View.TutorialChaDetailView.ImageMapMiddle, "shadow" + resNameCharacter);
            // Move offsets are relative to the piece. Adding (2, 2) centres them on the 5 by 5
            // grid, so (1, -2) lights cell (3, 0), while an offset that lands outside 0..4 has no
            // key and is skipped.
            var arr = FightConst.MovePath[c];
            // Cells are hidden first so that cells lit for a previous hero don't stay on.
            foreach (var item in View.TutorialChaDetailView.MoveRangesBlank)
            {
                item.SetActive(false);
            }
            View.TutorialChaDetailView.ImageMapMiddle.gameObject.SetActive(true);
            foreach (var item in arr)
            {
                Vector2 v = item + new Vector2(2, 2);
                if (View.TutorialChaDetailView.MapMoveRanges.ContainsKey(v))
                {
                    View.TutorialChaDetailView.MapMoveRanges[v].SetActive(true);
                }
            }
        }

        /// <summary>
        /// At step 2, on each player phase, points the hand and mask at NextMovePoint and restores
        /// HUDs and animation speed. It then ends the round of every hero in AllHeros except the 车
        /// pieces, so only they can act, and keeps the fight buttons hidden.
        /// </summary>
        void EveryRoundStart()
        {
            if (Step == 2)
            {
                if (!FightMainMgr.Instance.CurIsPlayerPhase)
                {
                    return;
                }
                TipsViewMgr.Instance.SetHandPointPos(View.NextMovePoint.position);
                View.SetTopMaskPos(View.NextMovePoint.position);
                foreach (var item in FightMainMgr.Instance.AllHeros)
                {
                    item.FightHeroHud.gameObject.SetActive(true);
                    item.U3DHero.SkeletonAnimation.timeScale = 1;
                    if (item.FightHeroData.Character != Character.车)
                    {
                        item.EndMyRound();
                    }
                }
                FightViewMgr.Instance.ShowBtn(false);
            }
        }
        /// <summary>
        /// Outside step 2 a tap only clears the pointer and mask. At step 2 each tap advances
        /// FightPro and replays a fixed selection. Tap 1 selects blank 5 and keeps the pointer on
        /// NextMovePoint, tap 2 selects blank 40, tap 3 selects 40 again and points at blank 42,
        /// and tap 4 selects 42. Later taps do nothing.
        /// </summary>
        void OnClickPoint(GameObject obj)
        {
            if (Step != 2)
            {
                TipsViewMgr.Instance.HideHandPoint();
                View.HideTopMask();
                return;
            }
            FightPro++;
            switch (FightPro)
            {
                case 1:
                    TipsViewMgr.Instance.SetHandPointPos(View.NextMovePoint.position);
                    View.SetTopMaskPos(View.NextMovePoint.position);
                    FightMainMgr.Instance.OnSelectBlank(U3dFightMgr.Instance.GridBlankMgr.Blanks[5]);
                    break;
                case 2:
                    FightMainMgr.Instance.OnSelectBlank(U3dFightMgr.Instance.GridBlankMgr.Blanks[40]);
                    TipsViewMgr.Instance.HideHandPoint();
                    View.HideTopMask();
                    break;
                case 3:
                    FightMainMgr.Instance.OnSelectBlank(U3dFightMgr.Instance.GridBlankMgr.Blanks[40]);
                    Vector3 point = U3dFightMgr.Instance.GridBlankMgr.Blanks[42].transform.position;
                    TipsViewMgr.Instance.SetHandPointPos(point);
                    View.SetTopMaskPos(point);
                    break;
                case 4:
                    FightMainMgr.Instance.OnSelectBlank(U3dFightMgr.Instance.GridBlankMgr.Blanks[42]);
                    TipsViewMgr.Instance.HideHandPoint();
                    View.HideTopMask();
                    break;
            }
        }

        /// <summary>
        /// Each check maps an even fight step to the next odd one (2 to 3, 4 to 5, 6 to 7, 10 to
        /// 11). No result equals a value tested further down, so one win advances at most one step.
        /// </summary>
        void FightWin()
        {
            if (FinishTutorial) return;
            // 战斗都胜利则会到下一步
            if (Step == 2) Step = 3;
            if (Step == 4) Step = 5;
            if (Step == 6) Step = 7;
            if (Step == 10) Step = 11;
            View.ObjMaskAll.SetActive(false);
            // Hides the panel of the step just completed: the fight panel after step 2 and the
            // hero detail panel after step 4.
            switch (Step)
            {
                case 3:
                    View.FightPanel.gameObject.SetActiveWhenNeeded(false);
                    break;
                case 5:
                    View.TutorialChaDetailView.gameObject.SetActiveWhenNeeded(false);
                    break;
            }
        }
        /// <summary>
        /// Works like FightWin for fight starts: steps 1, 3, 5 and 9 become 2, 4, 6 and 10, at most
        /// one step per call. Step 2 runs the scripted teaching timeline. Other steps hide the
        /// fight panel and show the buttons, but steps 4 and 6 hide the buttons again for a timed
        /// tip.
        /// </summary>
        void FightStart()
        {
            if (FinishTutorial) return;
            TipsViewMgr.Instance.HideHandPoint();
            // The null check is needed because View is never created when AddObserver runs past
            // step 10.
            if (Step >= 11)
            {
                if (View != null)
                    View.gameObject.SetActiveWhenNeeded(false);
                return;
            }
            if (Step == 1) Step = 2;
            if (Step == 3) Step = 4;
            if (Step == 5) Step = 6;
            if (Step == 9) Step = 10;
            if (Step == 2)
            {
                View.ObjMaskAll.SetActive(true);
                FightViewMgr.Instance.ShowBtn(false);
                TeachMoveToSeat();
            }
            else
            {
                View.FightPanel.gameObject.SetActive(false);
                FightViewMgr.Instance.ShowBtn(true);
            }
            // The tip fades in 2 s after the start; at 7 s it fades out, the mask is removed and
            // the buttons come back.
            if (Step == 4)
            {
                FightViewMgr.Instance.ShowBtn(false);
                View.ObjMaskAll.SetActive(true);
                LeanTween.delayedCall(2, delegate ()
                {
                    View.TipWin2Panel.DOFade(1, 0.4f);
                    LeanTween.scale(View.TipWin2Panel.gameObject, Vector3.one, 0.3f)
                    .setEaseOutBack();
                });
                LeanTween.delayedCall(7, delegate ()
                {
                    View.TipWin2Panel.DOFade(0, 0.4f);
                    View.ObjMaskAll.SetActive(false);
                    FightViewMgr.Instance.ShowBtn(true);
                });
            }
            // The day and night panel stays hidden before step 6. Step 6 shows it with the
            // TipNight hint on the same 2 s and 7 s timing.
            if (Step < 6)
                FightViewMgr.Instance.View.ObjDayAndNightPanel.SetActiveWhenNeeded(false);
            if (Step == 6)
            {
                FightViewMgr.Instance.ShowBtn(false);
                FightViewMgr.Instance.View.ObjDayAndNightPanel.SetActiveWhenNeeded(true);
                View.ObjMaskAll.SetActive(true);
                LeanTween.delayedCall(2, delegate ()
                {
                    View.TipNight.DOFade(1, 0.4f);
                    LeanTween.scale(View.TipNight.gameObject, Vector3.one, 0.3f)
                    .setEaseOutBack();
                });
                LeanTween.delayedCall(7, delegate ()
                {
                    View.TipNight.DOFade(0, 0.6f);
                    View.ObjMaskAll.SetActive(false);
                    FightViewMgr.Instance.ShowBtn(true);
                });
            }
        }
        /// <summary>
        /// Schedules the step 2 timeline. Nested delays add to their parent's, so all times count
        /// from this call. The fight panel fades in from 3.4 s over 2.6 s and then freezes all
        /// heroes. The player seat effect comes at 8 s and its text at 9 s, and the enemy effect at
        /// 10.4 s and its text at 11.4 s. The win tip follows at 14 s, Move1 at 16 s and Move2 at
        /// 18.4 s. At 22 s the heroes resume and the panel fades out.
        /// </summary>
        void TeachMoveToSeat()
        {
            View.FightPanel.gameObject.SetActive(true);
            LeanTween.delayedCall(5 - 1.6f, delegate ()
            {
                View.FightPanel.DOFade(1, 2.6f)
                .OnComplete(delegate ()
                {
                    foreach (var item in FightMainMgr.Instance.AllHeros)
                    {
                        item.FightHeroHud.gameObject.SetActive(false);
                        // timeScale 0 pauses the skeleton animation until the 22 s callback or
                        // EveryRoundStart sets it back to 1.
                        item.U3DHero.SkeletonAnimation.timeScale = 0;
                    }
                });
            });
            LeanTween.delayedCall(8, delegate ()
            {
                //格子变换
                View.FxSeatKingP.SetActive(true);
                LeanTween.delayedCall(1, delegate ()
                {
                    //玩家提示
                    View.TextSeatKingP.DOFade(1, 0.4f);
                    View.TextSeatKingP.transform.DOLocalMoveY(-580, 0.4f);
                });
                LeanTween.delayedCall(2.4f, delegate ()
                {
                    //对方移动
                    View.FxSeatKingE.SetActive(true);
                    LeanTween.delayedCall(1, delegate ()
                    {
                        //玩家提示
                        View.TextSeatKingE.DOFade(1, 0.4f);
                        View.TextSeatKingE.transform.DOLocalMoveY(586, 0.4f);
                    });
                });
            });
            LeanTween.delayedCall(14, delegate ()
            {
                View.TipFightWin.DOFade(1, 0.4f);
                View.TipFightWin.transform.DOLocalMoveY(-658, 0.4f);
            });
            // 这里显示人物动作
            LeanTween.delayedCall(16, delegate ()
            {
                View.Move1.DOFade(1, 1);
                LeanTween.delayedCall(2.4f, delegate ()
                {
                    View.Move2.DOFade(1, 1);
                });
            });

            LeanTween.delayedCall(16 + 6, delegate ()
            {
                // 目前额战场怪物
                FightHeroMgr actionHero = null;
                // Only 车 heroes keep their round; when there are several, actionHero is the last
                // one found in AllHeros.
                foreach (var item in FightMainMgr.Instance.AllHeros)
                {
                    item.FightHeroHud.gameObject.SetActive(true);
                    item.U3DHero.SkeletonAnimation.timeScale = 1;

                    if (item.FightHeroData.Character == Character.车)
                    {
                        actionHero = item;
                    }
                    else
                    {
                        item.EndMyRound();
                    }
                }
                // 动画消失
                View.FightPanel.DOFade(0, 2)
                .OnComplete(delegate ()
                {
                    // 显示红点
                    Vector3 v = actionHero.U3DHero.transform.position;
                    TipsViewMgr.Instance.SetHandPointPos(v);
                    View.SetTopMaskPos(v);
                });
            });
        }

        /// <summary>
        /// Before step 2 points at BtnGoStage; at step 12 points at the second TabModels entry.
        /// </summary>
        void OnClickMainViewGuanQiaBtn()
        {
            if (FinishTutorial) return;
            if (Step < 2)
            {
                Vector3 v = MainViewMgr.Instance.View.BtnGoStage.transform.position;
                TipsViewMgr.Instance.SetHandPointPos(v);
            }
            if (Step == 12)
            {
                Vector3 v = MainViewMgr.Instance.View.TabModels[1].transform.position;
                TipsViewMgr.Instance.SetHandPointPos(v);
            }
        }
        void OnClickMainViewJvQingBtn()
        {
            if (FinishTutorial) return;
            if (Step == 12)
            {
                Vector3 v = MainViewMgr.Instance.View.BtnGoStage.transform.position;
                TipsViewMgr.Instance.SetHandPointPos(v);
            }
        }
        /// <summary>
        /// Before step 2 points at the first TabModels entry.
        /// </summary>
        void OnClickMainViewBiSaiChang()
        {
            if (FinishTutorial) return;

            if (Step < 2)
            {
                Vector3 v = MainViewMgr.Instance.View.TabModels[0].transform.position;
                TipsViewMgr.Instance.SetHandPointPos(v);
            }
        }
        /// <summary>
        /// Handles every "OpenView" notification, including those posted by ViewMgrBase.Open, and
        /// picks hints by the sender's GameObject name. The pointer is hidden first, and only the
        /// case for the current step shows it again. Null senders are ignored.
        /// </summary>
        void UpdateStep(Notification obj)
        {
            if (obj.Sender == null) return;
            if (FinishTutorial) return;
            TipsViewMgr.Instance.HideHandPoint();
            switch (obj.Sender.gameObject.name)
            {
                case "MainView":
                    if (Step < 2)
                    {
                        Vector3 v = MainViewMgr.Instance.View.BtnGoStage.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v);
                    }
                    // Up to step 7 the treasure and shop buttons are hidden. Step 8 brings back
                    // BtnTreasure and BtnGoShop and points at BtnTreasure; BtnTreasureShop is not
                    // re-shown here.
                    if (Step <= 7)
                    {
                        MainViewMgr.Instance.View.BtnTreasure.SetActiveWhenNeeded(false);
                        MainViewMgr.Instance.View.BtnGoShop.SetActiveWhenNeeded(false);
                        MainViewMgr.Instance.View.BtnTreasureShop.SetActiveWhenNeeded(false);
                    }
                    if (Step == 7)
                    {
                        Vector3 v2 = MainViewMgr.Instance.View.BtnCastle.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v2);
                    }
                    if (Step == 8)
                    {
                        MainViewMgr.Instance.View.BtnTreasure.SetActiveWhenNeeded(true);
                        MainViewMgr.Instance.View.BtnGoShop.SetActiveWhenNeeded(true);
                        Vector3 v3 = MainViewMgr.Instance.View.BtnTreasure.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v3);
                    }
                    if (Step == 9)
                    {
                        Vector3 v = MainViewMgr.Instance.View.BtnGoStage.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v);
                    }
                    break;
                case "MapSelectView":
                    // These three buttons are hidden on every open and come back only from step 10
                    // on.
                    MapSelectViewMgr.Instance.View.BtnGoTavern.SetActive(false);
                    MapSelectViewMgr.Instance.View.BtnEditor.SetActive(false);
                    MapSelectViewMgr.Instance.View.BtnChangeTeam.SetActive(false);

                    if (Step >= 10)
                    {
                        MapSelectViewMgr.Instance.View.BtnEditor.SetActiveWhenNeeded(true);
                        MapSelectViewMgr.Instance.View.BtnStart.SetActiveWhenNeeded(true);
                        MapSelectViewMgr.Instance.View.BtnGoTavern.SetActiveWhenNeeded(true);
                        MapSelectViewMgr.Instance.View.BtnChangeTeam.SetActiveWhenNeeded(true);
                    }
                    // The first opening of map selection moves step 0 to 1, and the next check
                    // then points at BtnStart.
                    if (Step == 0)
                    {
                        Step = 1;
                    }
                    if (Step < 7)
                    {
                        TipsViewMgr.Instance.SetHandPointPos(MapSelectViewMgr.Instance.View.BtnStart.transform.position);
                    }

                    // At step 7 the start button is hidden and the pointer goes to BtnBack. At any
                    // other step, exactly three tutorialMan wins with that boss selected show the
                    // tavern button and point at it instead of start.
                    if (Step == 7)
                    {
                        MapSelectViewMgr.Instance.View.BtnStart.gameObject.SetActiveWhenNeeded(false);
                        TipsViewMgr.Instance.SetHandPointPos(MapSelectViewMgr.Instance.View.BtnBack.transform.position);
                    }
                    else if (GameGloble.Role.WinBossCount.ContainsKey("tutorialMan")
                        && GameGloble.Role.WinBossCount["tutorialMan"] == 3
                        && GameGloble.Role.CurBossId == "tutorialMan"
                        )
                    {
                        MapSelectViewMgr.Instance.View.BtnGoTavern.SetActiveWhenNeeded(true);
                        MapSelectViewMgr.Instance.View.BtnStart.gameObject.SetActiveWhenNeeded(false);
                        TipsViewMgr.Instance.SetHandPointPos(MapSelectViewMgr.Instance.View.BtnGoTavern.transform.position);
                    }
                    if (Step == 9)
                    {
                        MapSelectViewMgr.Instance.View.BtnGoTavern.SetActiveWhenNeeded(true);
                        MapSelectViewMgr.Instance.View.BtnStart.gameObject.SetActiveWhenNeeded(false);
                        TipsViewMgr.Instance.SetHandPointPos(MapSelectViewMgr.Instance.View.BtnGoTavern.transform.position);
                    }
                    if (Step == 10)
                    {
                        TipsViewMgr.Instance.SetHandPointPos(MapSelectViewMgr.Instance.View.BtnStart.transform.position);
                        MapSelectViewMgr.Instance.View.BtnStart.gameObject.SetActiveWhenNeeded(true);
                        MapSelectViewMgr.Instance.View.BtnGoTavern.SetActiveWhenNeeded(true);
                    }
                    break;
                case "TavernView":
                    if (Step == 9)
                    {
                        Vector3 v = TavernViewMgr.Instance.Items[0].Item.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v);
                    }
                    break;
                case "TreasureView":
                    if (Step == 8)
                    {
                        Vector3 v = TreasureViewMgr.Instance.View.TreasureItemFree[0].transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v);
                    }
                    break;
                case "StoryGameView":
                    // 通知了打完关卡
                    Step = 13;
                    break;
                case "TreasureSubView":
                    if (Step == 8)
                    {
                        Vector3 v = TreasureSubViewMgr.Instance.View.BtnJieSuo.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v);
                    }
                    break;
                case "CastleView":
                    if (Step == 7)
                    {
                        Vector3 v = CastleViewMgr_NoQueue.Instance.View.BtnCastleUpgrade.transform.position;
                        TipsViewMgr.Instance.SetHandPointPos(v);
                    }
                    break;
            }
        }


        void TavernSelectOneBoss()
        {
            if (FinishTutorial) return;
            Vector3 v = TavernViewMgr.Instance.View.BtnSelect.transform.position;
            TipsViewMgr.Instance.SetHandPointPos(v);
        }
        /// <summary>
        /// Leaving the tavern with a boss sets step 10, which the next FightStart keeps and the win
        /// after it turns into 11.
        /// </summary>
        void TavernSelectBossGo()
        {
            if (FinishTutorial) return;
            Step = 10;
            TipsViewMgr.Instance.HideHandPoint();
        }
        /// <summary>
        /// A castle upgrade sets step 8; UpdateStep then points the main view at BtnTreasure.
        /// </summary>
        void CastleLvUp()
        {
            if (FinishTutorial) return;
            Step = 8;
            TipsViewMgr.Instance.HideHandPoint();
        }
        /// <summary>
        /// Opening a treasure sets step 9; after that the main view points at BtnGoStage and map
        /// selection points at the tavern.
        /// </summary>
        void OpenTreasure()
        {
            if (FinishTutorial) return;
            Step = 9;
            TipsViewMgr.Instance.HideHandPoint();
        }
    }
}
