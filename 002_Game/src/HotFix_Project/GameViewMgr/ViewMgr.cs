/*
 * Creates every view manager from the scene's AllViews set and hands control to the main view once
 * login is done. Init first builds the ViewMgr, whose constructor initializes each manager's
 * singleton in turn, with TutorialMgr last, so FinishLogin and LoadTutorial can rely on them. It
 * then finishes at once if the player is already logged in, or otherwise runs the debug login and
 * finishes in its callback. LastView and CurView are shared static slots that FinishLogin sets to
 * the main view.
 */
using Game;
using Game.Model;
using HotFix_Project.Network;
using UnityEngine;
using Newtonsoft.Json;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class ViewMgr
    {
        public static ViewMgr Instance;
        public static AllViews Views;

        public static View LastView, CurView;
        
        /// <summary>
        /// In both branches FinishLogin runs before NetLogic.NetworkStart.
        /// </summary>
        public static void Init(AllViews view)
        {
            AudioController.PlayMusic("bgm_main");
            Debug.Log("开始热更界面初始化");
            Instance = new ViewMgr(view);
            Debug.Log($"<color=orange>开始热更界面初始化 完毕:登录状态:{Game.GameGloble.IsLogin} </color>");
            if (Game.GameGloble.IsLogin)
            {
                MainViewMgr.Instance.FinishLogin();
                NetLogic.NetworkStart();
            }
            else
            {
                HotFixMgr.DebugLogin(() =>
                {
                    MainViewMgr.Instance.FinishLogin();
                    NetLogic.NetworkStart();
                });
            }
        }

        /// <summary>
        /// Each Init stores its manager's singleton, and MainViewMgr comes first because the login
        /// path uses it.
        /// </summary>
        public ViewMgr(AllViews views)
        {
            Debug.Log("ViewMgr 初始化");
            Views = views;
            MainViewMgr.Init(Views.MainView);
            HeroViewMgr.Init(Views.HeroView);
            RuneViewMgr.Init(Views.RuneView);
            EquipViewMgr.Init(Views.EquipView);
            ItemSelectViewMgr.Init(Views.ItemSelectView);
            SettingViewMgr.Init(Views.SettingView);
            TreasureViewMgr.Init(Views.TreasureView);
            TreasureSubViewMgr.Init(Views.TreasureSubView);
            TreasureShopViewMgr.Init(Views.TreasureShopView);
            TreasureBuyViewMgr.Init(Views.TreasureBuyView);
            FightViewMgr.Init(Views.FightView);
            FightHeroDetailViewMgr.Init(Views.FightHeroDetailView);
            MapSelectViewMgr.Init(Views.MapSelectView);
            FightWinViewMgr.Init(Views.FightWinView);
            EditorTeamViewMgr.Init(Views.EditorTeamView);
            TavernViewMgr.Init(Views.TavernView);
            EquipMakeViewMgr.Init(Views.EquipMakeView);
            EquipMakeSubViewMgr.Init(Views.EquipMakeSubView);
            RuneMakeViewMgr.Init(Views.RuneMakeView);
            RuneMakeSubViewMgr.Init(Views.RuneMakeSubView);
            CastleViewMgr_NoQueue.Init(Views.CastleView);
            TaskViewMgr.Init(Views.TaskView);
            SelectRaceViewMgr.Init(Views.SelectRaceView);
            HeroMakeViewMgr.Init(Views.HeroMakeView);
            ShopViewMgr.Init(Views.ShopView);
            TipsViewMgr.Init(Views.TipsView);
            ChessSelectViewMgr.Init(Views.ChessSelectView);
            FriendViewMgr.Init(Views.FriendView);
            FriendGiveViewMgr.Init(Views.FriendGiveView);
            StoryGameViewMgr.Init(Views.StoryGameView);
            AdventureViewMgr.Init(Views.AdventureView);
            MagicBookViewMgr.Init(Views.MagicBookView);
            AdventureHeroSelectViewMgr.Init(Views.AdventureHeroSelectView);
            StoryDialogViewMgr.Init(Views.StoryDialogView);
            ChapterDesShowViewMgr.Init(Views.ChapterDesShowView);
            EditorTeamPositionViewMgr.Init(Views.EditorTeamPositionView);
            EmployHeroViewMgr.Init(Views.EmployHeroView);
            TitleActivateViewMgr.Init(Views.TitleActivateView);
            ArenaViewMgr.Init(Views.ArenaView);
            RankViewMgr.Init(Views.RankView);
            TutorialMgr.Init();
        }

        /// <summary>
        /// Called from FinishLogin for existing accounts. When GameMgr's skip flag is set, the
        /// tutorial is never set up.
        /// </summary>
        public void LoadTutorial()
        {
            if (GameMgr.Instance.SkipTutorial)
            {
                Debug.Log("跳过新手");
                return;
            }
            TutorialMgr.Instance.Setup();
        }

    }
}
