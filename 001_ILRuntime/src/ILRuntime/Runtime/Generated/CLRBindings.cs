/*
 * Wires one ILRuntime AppDomain to a long, fixed list of generated per-type binding classes, each
 * through its own static Register method. Initialize makes these calls one after another, in the
 * order written, passing the same app instance to every one, and shares no other state between
 * them. Shutdown takes the same kind of app argument, but its body is empty, so it undoes nothing
 * that Initialize set up. Because the class keeps no fields, the only sequencing it enforces is
 * the fixed order of Register calls inside Initialize.
 */
using System;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// A static-only holder with no fields. Nothing here records whether Initialize has already
    /// run, so a second call repeats every Register call against whatever app is passed in.
    /// </summary>
    class CLRBindings
    {


		/// <summary>
		/// Initialize the CLR binding, please invoke this AFTER CLR Redirection registration
		/// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Each binding class is registered exactly once per Initialize call, top to bottom.
            // There is no try/catch, so if any Register throws, every call below it is skipped and
            // the exception reaches the caller with the domain only partly bound. The app argument
            // is never checked here, so a null value is handed unchanged to each Register.
            Game_NetworkConfig_Binding.Register(app);
            Game_Model_HurtInfo_Binding.Register(app);
            ResMgr_Binding.Register(app);
            EventTriggerListener_Binding.Register(app);
            LoginMgr_Binding.Register(app);
            Game_WebApiHelper_Binding.Register(app);
            AudioController_Binding.Register(app);
            TMPro_TMP_Text_Binding.Register(app);
            TapDB_Binding.Register(app);
            EventManager_Binding.Register(app);
            MyEventInfo_Binding.Register(app);
            Together_TGSDK_Binding.Register(app);
            TaskView_Binding.Register(app);
            // Framework and library types, such as System.Uri and the BestHTTP request and
            // response classes, are interleaved with the game's own types rather than grouped.
            // Each one still gets the same single Register call with the same app.
            System_Uri_Binding.Register(app);
            BestHTTP_HTTPRequest_Binding.Register(app);
            BestHTTP_HTTPResponse_Binding.Register(app);
            Spine_Unity_SkeletonGraphic_Binding.Register(app);
            Spine_AnimationState_Binding.Register(app);
            AdventureSceneMgr_Binding.Register(app);
            AdventureMover_Binding.Register(app);
            AdventureBlankInfo_Binding.Register(app);
            HeroRelation_Binding.Register(app);
            Spine_Unity_SkeletonRenderer_Binding.Register(app);
            Spine_Skeleton_Binding.Register(app);
            FighterAni_Binding.Register(app);
            AdventureBlank_Binding.Register(app);
            StoryGameView_Binding.Register(app);
            BagItem_Binding.Register(app);
            AdventureHeroSelectView_Binding.Register(app);
            BagMgr_Binding.Register(app);
            AdventureView_Binding.Register(app);
            // LeanTween and the Lean Touch finger type are listed between game views and managers.
            // For this method the position only fixes when each Register runs relative to its
            // neighbours, nothing more.
            LeanTween_Binding.Register(app);
            Lean_Touch_LeanFinger_Binding.Register(app);
            CameraMgr_Binding.Register(app);
            AdventureMapData_Binding.Register(app);
            AdventureScene_Binding.Register(app);
            AdSceneBg_Binding.Register(app);
            MapMonster_Binding.Register(app);
            MapDataBase_Binding.Register(app);
            AdventureMonster_Binding.Register(app);
            MapNpc_Binding.Register(app);
            MapTaskEvent_Binding.Register(app);
            AdventureHeroItem_Binding.Register(app);
            ScreenFadeMgr_Binding.Register(app);
            // Every binding is listed here by hand. A generated binding class that is not listed
            // is never registered by Initialize, and removing a line here stops that type's
            // Register from running at start-up.
            U3dFightMgr_Binding.Register(app);
            FoW_FogOfWar_Binding.Register(app);
            EventConst_Binding.Register(app);
            ArenaView_Binding.Register(app);
            TavernViewItem_Binding.Register(app);
            MapSelectView_Binding.Register(app);
            TaskTreasureItem_Binding.Register(app);
            ChapterDesShowView_Binding.Register(app);
            TypeWriterFade_Binding.Register(app);
            EditorTeamPositionView_Binding.Register(app);
            MyDragUi_Binding.Register(app);
            EmployHeroView_Binding.Register(app);
            EquipMakeSubView_Binding.Register(app);
            EquipInfoItem_Binding.Register(app);
            RankView_Binding.Register(app);
            RuneMakeSubView_Binding.Register(app);
            RuneItem_Binding.Register(app);
            StoryDialogView_Binding.Register(app);
            BlessingPanel_Binding.Register(app);
            ChessSelectStuffView_Binding.Register(app);
            ChessSelectView_Binding.Register(app);
            HeroView_Binding.Register(app);
            EquipMakeViewItem_Binding.Register(app);
            EquipMakeView_Binding.Register(app);
            EquipView_Binding.Register(app);
            FightHeroDetailView_Binding.Register(app);
            FightView_Binding.Register(app);
            FightHeroInfo_Binding.Register(app);
            FightSkillTipsView_Binding.Register(app);
            FightWinView_Binding.Register(app);
            FightRewardItem_Binding.Register(app);
            FightWinItem_Binding.Register(app);
            FriendGiveView_Binding.Register(app);
            FriendViewItem_Binding.Register(app);
            FriendView_Binding.Register(app);
            HeroMakeView_Binding.Register(app);
            TipsView_Binding.Register(app);
            ShopTipsEquip_Binding.Register(app);
            ShopTipsGoods_Binding.Register(app);
            MapSelectItem_Binding.Register(app);
            RuneMakeViewItem_Binding.Register(app);
            RuneMakeView_Binding.Register(app);
            RuneView_Binding.Register(app);
            SelectRaceViewItem_Binding.Register(app);
            SelectRaceView_Binding.Register(app);
            SettingEmail_Binding.Register(app);
            EmailItem_Binding.Register(app);
            SettingFeedBack_Binding.Register(app);
            SettingInfo_Binding.Register(app);
            SettingRole_Binding.Register(app);
            SettingView_Binding.Register(app);
            SettingSubView_Binding.Register(app);
            ShopView_Binding.Register(app);
            GoodsItem_Binding.Register(app);
            SelectViewItem_Binding.Register(app);
            MainView_Binding.Register(app);
            TaskItem_Binding.Register(app);
            TavernView_Binding.Register(app);
            RewardTips_Binding.Register(app);
            AdGetPropView_Binding.Register(app);
            AdShopView_Binding.Register(app);
            TitleActivateView_Binding.Register(app);
            TreasureBuyView_Binding.Register(app);
            TreasureShopView_Binding.Register(app);
            TreasureRewards_Binding.Register(app);
            TreasureItem_Binding.Register(app);
            TreasureSubView_Binding.Register(app);
            TreasureView_Binding.Register(app);
            TutorialView_Binding.Register(app);
            TutorialChaDetailView_Binding.Register(app);
            FightHero_Binding.Register(app);
            GridBlankMgr_Binding.Register(app);
            CastleView_Binding.Register(app);
            CastleItem_Binding.Register(app);
            EditorTeamItem_Binding.Register(app);
            EditorTeamView_Binding.Register(app);
            ItemSelectView_Binding.Register(app);
            MainViewSpineControl_Binding.Register(app);
            AllViews_Binding.Register(app);
            SpriteGhost_Binding.Register(app);
            FightSelectMgr_Binding.Register(app);
            Lean_Touch_LeanSelect_Binding.Register(app);
            FightBlank_Binding.Register(app);
            FightHeroHud_Binding.Register(app);
            DragControl_Binding.Register(app);
            AudioItem_Binding.Register(app);
            // Spine bindings are spread across the list: the skeleton graphic, animation state,
            // skeleton renderer, skeleton, and these extension methods each have their own
            // Register line.
            Spine_Unity_SkeletonExtensions_Binding.Register(app);
            // This is the final registration. Once it returns, Initialize does no further binding
            // work before it exits.
            MapRandomEvent_Binding.Register(app);

            CLRType __type = null;
        }

		/// <summary>
		/// Release the CLR binding, please invoke this BEFORE ILRuntime Appdomain destroy
		/// </summary>
        public static void Shutdown(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
        }
    }
}
