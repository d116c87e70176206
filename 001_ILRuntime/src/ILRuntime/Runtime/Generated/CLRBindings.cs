using System;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Generated table of CLR bindings for one ILRuntime AppDomain. Each XXX_Binding class is a
    /// sibling generated file. Its Register method hooks that type's members into the domain, so
    /// interpreted code can call them through direct stubs instead of reflection. A type or member
    /// with no binding here still works from script code, but only through the slower reflective
    /// path.
    /// </summary>
    class CLRBindings
    {


		/// <summary>
		/// Initialize the CLR binding, please invoke this AFTER CLR Redirection registration
		/// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Registration only fills lookup tables on the given AppDomain. Nothing here is called
            // on the bound types yet, so an entry's position matters only among the bindings
            // themselves. The summary above says this whole method must come after the redirection
            // setup.
            System_String_Binding.Register(app);
            System_Object_Binding.Register(app);
            System_Linq_Enumerable_Binding.Register(app);
            // ILTypeInstance is how ILRuntime represents an object whose type is defined in the
            // loaded script assembly. A List<ILTypeInstance> binding therefore covers every list
            // of script-defined elements, since they all share that one CLR element type.
            System_Collections_Generic_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Int32_Binding.Register(app);
            // Each closed generic type needs its own binding class. List<int>.Enumerator is a
            // separate struct from List<int>, so a foreach over a List<int> in script code uses
            // this entry for MoveNext and Current. The List_1_Int32 entry above covers only the
            // list's own members.
            System_Collections_Generic_List_1_Int32_Binding_Enumerator_Binding.Register(app);
            System_IDisposable_Binding.Register(app);
            UnityEngine_Debug_Binding.Register(app);
            System_Collections_Generic_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Exception_Binding.Register(app);
            System_DateTime_Binding.Register(app);
            System_Char_Binding.Register(app);
            System_Int32_Binding.Register(app);
            // Nested generic arguments give a different closed type again.
            // List<List<ILTypeInstance>> is not covered by the List<ILTypeInstance> entry, and its
            // enumerator has a separate entry further down.
            System_Collections_Generic_List_1_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_String_Binding.Register(app);
            Game_NetworkConfig_Binding.Register(app);
            System_Text_Encoding_Binding.Register(app);
            UnityEngine_Application_Binding.Register(app);
            GameMgr_Binding.Register(app);
            CoroutineMgr_Binding.Register(app);
            UnityEngine_WWW_Binding.Register(app);
            UnityEngine_WaitForSeconds_Binding.Register(app);
            System_NotSupportedException_Binding.Register(app);
            System_IO_BinaryReader_Binding.Register(app);
            System_IO_Stream_Binding.Register(app);
            System_Type_Binding.Register(app);
            System_Enum_Binding.Register(app);
            System_Activator_Binding.Register(app);
            Game_GameConst_Binding.Register(app);
            System_TimeSpan_Binding.Register(app);
            System_Collections_Generic_List_1_TimeSpan_Binding.Register(app);
            UnityEngine_PlayerPrefs_Binding.Register(app);
            GameHelp_Binding.Register(app);
            System_Convert_Binding.Register(app);
            System_Collections_Generic_List_1_String_Binding_Enumerator_Binding.Register(app);
            // The value type List<ILTypeInstance> is itself closed over a script type. This
            // dictionary still gets one binding that serves every script class stored in such
            // lists.
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            UnityEngine_Random_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding.Register(app);
            System_Diagnostics_Stopwatch_Binding.Register(app);
            UnityEngine_Resources_Binding.Register(app);
            UnityEngine_TextAsset_Binding.Register(app);
            ILRuntime_LitJson_JsonMapper_Binding.Register(app);
            GameDataMgr_Binding.Register(app);
            UnityEngine_Object_Binding.Register(app);
            Newtonsoft_Json_JsonConvert_Binding.Register(app);
            System_Attribute_Binding.Register(app);
            System_Array_Binding.Register(app);
            System_NotImplementedException_Binding.Register(app);
            System_Double_Binding.Register(app);
            UnityEngine_Mathf_Binding.Register(app);
            System_Collections_Generic_List_1_Single_Binding.Register(app);
            System_Collections_Generic_List_1_List_1_Int32_Binding.Register(app);
            System_Text_StringBuilder_Binding.Register(app);
            System_Collections_Generic_List_1_List_1_String_Binding.Register(app);
            // ProType is a native type used as a dictionary key. Its closed Dictionary<ProType,
            // int> needs a separate entry from Dictionary<string, int> or Dictionary<int, int>.
            System_Collections_Generic_Dictionary_2_ProType_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Int32_Binding.Register(app);
            System_Collections_Generic_List_1_List_1_String_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_String_Binding.Register(app);
            // Iterating a Dictionary<string, int> from script code needs three bindings. One is
            // for the dictionary, one for its Enumerator struct here, and one for the
            // KeyValuePair<string, int> on the next line that Current returns.
            System_Collections_Generic_Dictionary_2_String_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Int32_Binding.Register(app);
            UnityEngine_UI_Text_Binding.Register(app);
            UnityEngine_UI_Slider_Binding.Register(app);
            UnityEngine_Component_Binding.Register(app);
            UnityEngine_GameObject_Binding.Register(app);
            System_Collections_Generic_List_1_FightDataInfo_Binding.Register(app);
            Game_Model_HurtInfo_Binding.Register(app);
            System_Int64_Binding.Register(app);
            System_Collections_Generic_List_1_List_1_Int32_Binding_Enumerator_Binding.Register(app);
            ResMgr_Binding.Register(app);
            System_Collections_Generic_List_1_UiSlot_Binding.Register(app);
            System_Collections_Generic_List_1_TavernViewItem_Binding.Register(app);
            System_Collections_Generic_List_1_RankItem_Binding.Register(app);
            System_Collections_Generic_List_1_FightRewardItem_Binding.Register(app);
            System_Collections_Generic_List_1_EmailItem_Binding.Register(app);
            System_Collections_Generic_List_1_GoodsItem_Binding.Register(app);
            System_Collections_Generic_List_1_TaskItem_Binding.Register(app);
            System_Collections_Generic_List_1_GameObject_Binding.Register(app);
            EventTriggerListener_Binding.Register(app);
            LoginMgr_Binding.Register(app);
            Game_WebApiHelper_Binding.Register(app);
            NotificationCentre_Binding.Register(app);
            System_Collections_Hashtable_Binding.Register(app);
            System_Collections_Generic_List_1_LoginAnnouncement_Binding.Register(app);
            Game_LoginAnnouncement_Binding.Register(app);
            System_Collections_Generic_List_1_LoginAnnouncement_Binding_Enumerator_Binding.Register(app);
            LoginTipView_Binding.Register(app);
            Notification_Binding.Register(app);
            System_Collections_IEnumerable_Binding.Register(app);
            System_Collections_IEnumerator_Binding.Register(app);
            MagicBookView_Binding.Register(app);
            AudioController_Binding.Register(app);
            UiSlot_Binding.Register(app);
            UnityEngine_UI_Image_Binding.Register(app);
            System_Collections_Generic_List_1_UiSlot_Binding_Enumerator_Binding.Register(app);
            TMPro_TMP_Text_Binding.Register(app);
            System_Collections_Generic_List_1_GameObject_Binding_Enumerator_Binding.Register(app);
            UnityEngine_UI_Toggle_Binding.Register(app);
            System_Collections_Generic_List_1_TextMeshProUGUI_Binding.Register(app);
            System_Collections_Generic_List_1_TextMeshProUGUI_Binding_Enumerator_Binding.Register(app);
            View_Binding.Register(app);
            Game_GameServerSetting_Binding.Register(app);
            TapDB_Binding.Register(app);
            EventManager_Binding.Register(app);
            MyEventInfo_Binding.Register(app);
            Together_TGSDK_Binding.Register(app);
            UpdateMgr_Binding.Register(app);
            UnityEngine_SystemInfo_Binding.Register(app);
            System_Globalization_DateTimeFormatInfo_Binding.Register(app);
            System_ArgumentOutOfRangeException_Binding.Register(app);
            System_Collections_Generic_List_1_Int64_Binding.Register(app);
            TaskView_Binding.Register(app);
            System_Uri_Binding.Register(app);
            BestHTTP_HTTPRequest_Binding.Register(app);
            BestHTTP_HTTPResponse_Binding.Register(app);
            System_Security_Cryptography_MD5_Binding.Register(app);
            System_Security_Cryptography_HashAlgorithm_Binding.Register(app);
            System_Byte_Binding.Register(app);
            Spine_Unity_SkeletonGraphic_Binding.Register(app);
            Spine_AnimationState_Binding.Register(app);
            Spine_Unity_SkeletonAnimation_Binding.Register(app);
            AdventureSceneMgr_Binding.Register(app);
            AdventureMover_Binding.Register(app);
            UnityEngine_Transform_Binding.Register(app);
            AdventureBlankInfo_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_AdventureMonster_ILTypeInstance_Binding.Register(app);
            // Delegate element types are closed generics too. List<Action<ILTypeInstance>> is
            // registered apart from List<Action>, which comes two lines below. The same holds for
            // each Action arity and argument set later in the method.
            System_Collections_Generic_List_1_Action_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Action_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Action_Binding.Register(app);
            HeroRelation_Binding.Register(app);
            Spine_Unity_SkeletonRenderer_Binding.Register(app);
            Spine_Skeleton_Binding.Register(app);
            FighterAni_Binding.Register(app);
            AdventureBlank_Binding.Register(app);
            UnityEngine_Vector2Int_Binding.Register(app);
            System_Collections_Generic_List_1_Action_3_ILTypeInstance_String_Int32_Binding.Register(app);
            System_Collections_Generic_List_1_Action_3_ILTypeInstance_String_Int32_Binding_Enumerator_Binding.Register(app);
            StoryGameView_Binding.Register(app);
            BagItem_Binding.Register(app);
            AdventureHeroSelectView_Binding.Register(app);
            BagMgr_Binding.Register(app);
            DragCamera_Binding.Register(app);
            AdventureView_Binding.Register(app);
            UnityEngine_CanvasGroup_Binding.Register(app);
            LeanTween_Binding.Register(app);
            // DOTween's shortcut methods are extension methods, so they are bound through their
            // static ShortcutExtensions classes rather than through the component types they
            // extend. The 43 and 46 variants are separate static classes and each needs its own
            // entry.
            DG_Tweening_ShortcutExtensions_Binding.Register(app);
            DG_Tweening_ShortcutExtensions46_Binding.Register(app);
            Lean_Touch_LeanFinger_Binding.Register(app);
            UnityEngine_Vector2_Binding.Register(app);
            CameraMgr_Binding.Register(app);
            UnityEngine_Camera_Binding.Register(app);
            UnityEngine_Vector3_Binding.Register(app);
            UnityEngine_SpriteRenderer_Binding.Register(app);
            DG_Tweening_ShortcutExtensions43_Binding.Register(app);
            DG_Tweening_TweenSettingsExtensions_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureBlank_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureBlank_Binding_Enumerator_Binding.Register(app);
            Com_LuisPedroFonseca_ProCamera2D_ProCamera2DNumericBoundaries_Binding.Register(app);
            System_Collections_Generic_List_1_Action_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_AdventureMonster_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_AdventureMonster_ILTypeInstance_Binding.Register(app);
            AdventureMapData_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_AdSceneBg_Binding.Register(app);
            AdventureScene_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_AdventureBlankInfo_ILTypeInstance_Binding.Register(app);
            AdSceneBg_Binding.Register(app);
            System_Collections_Generic_List_1_MapMonster_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureBlankInfo_Binding.Register(app);
            MapMonster_Binding.Register(app);
            MapDataBase_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureMonster_Binding.Register(app);
            AdventureMonster_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureBlankInfo_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_MapNpc_Binding.Register(app);
            MapNpc_Binding.Register(app);
            MapTaskEvent_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureHeroItem_Binding.Register(app);
            AdventureHeroItem_Binding.Register(app);
            System_Collections_Generic_List_1_AdventureHeroItem_Binding_Enumerator_Binding.Register(app);
            ScreenFadeMgr_Binding.Register(app);
            System_Collections_Generic_List_1_Transform_Binding.Register(app);
            UnityEngine_Color_Binding.Register(app);
            U3dFightMgr_Binding.Register(app);
            System_Collections_Generic_List_1_Color_Binding.Register(app);
            UnityEngine_UI_Graphic_Binding.Register(app);
            // Interface instantiations are bound apart from concrete collections. Script code that
            // holds an IEnumerable<ILTypeInstance> or IEnumerator<ILTypeInstance>, for example
            // from a LINQ call or a yield method, reaches GetEnumerator, MoveNext and Current
            // through these two entries.
            System_Collections_Generic_IEnumerable_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_ILTypeInstance_Binding.Register(app);
            FoW_FogOfWar_Binding.Register(app);
            EventConst_Binding.Register(app);
            LTDescr_Binding.Register(app);
            ArenaView_Binding.Register(app);
            TavernViewItem_Binding.Register(app);
            MapSelectView_Binding.Register(app);
            System_Collections_Generic_List_1_TaskTreasureItem_Binding.Register(app);
            TaskTreasureItem_Binding.Register(app);
            UnityEngine_Animator_Binding.Register(app);
            System_Collections_Generic_List_1_TavernViewItem_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Image_Binding.Register(app);
            System_Collections_Generic_List_1_Image_Binding_Enumerator_Binding.Register(app);
            ChapterDesShowView_Binding.Register(app);
            TypeWriterFade_Binding.Register(app);
            EditorTeamPositionView_Binding.Register(app);
            // MyDragUi appears here through its interface types before its own class entry. Order
            // among bindings for distinct types does not change which stubs end up registered.
            System_Collections_Generic_IEnumerable_1_MyDragUi_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_MyDragUi_Binding.Register(app);
            MyDragUi_Binding.Register(app);
            System_Collections_Generic_List_1_MyDragUi_Binding.Register(app);
            System_Collections_Generic_List_1_MyDragUi_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_MyDropUi_Binding.Register(app);
            EmployHeroView_Binding.Register(app);
            UnityEngine_UI_Extensions_TFTRadarChart_Binding.Register(app);
            EquipMakeSubView_Binding.Register(app);
            EquipInfoItem_Binding.Register(app);
            GetRewardsView_Binding.Register(app);
            RankView_Binding.Register(app);
            System_Collections_Generic_List_1_RankItem_Binding_Enumerator_Binding.Register(app);
            RankItem_Binding.Register(app);
            RuneMakeSubView_Binding.Register(app);
            System_Collections_Generic_List_1_RuneItem_Binding.Register(app);
            RuneItem_Binding.Register(app);
            StoryDialogView_Binding.Register(app);
            UnityEngine_RectTransform_Binding.Register(app);
            YuanZhengPanel_Binding.Register(app);
            StoryItem_Binding.Register(app);
            System_Collections_Generic_List_1_StoryItem_Binding.Register(app);
            BlessingPanel_Binding.Register(app);
            System_Collections_Generic_List_1_StoryItem_Binding_Enumerator_Binding.Register(app);
            UnityEngine_Sprite_Binding.Register(app);
            UnityEngine_Rect_Binding.Register(app);
            System_Collections_Generic_List_1_BagItem_Binding.Register(app);
            System_Collections_Generic_List_1_BagItem_Binding_Enumerator_Binding.Register(app);
            ChessSelectStuffView_Binding.Register(app);
            ChessSelectView_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_Vector2Int_Binding.Register(app);
            System_Collections_Generic_List_1_Vector2Int_Binding.Register(app);
            System_Collections_Generic_List_1_Vector2Int_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Vector2_GameObject_Binding.Register(app);
            HeroView_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Action_1_ILTypeInstance_Binding.Register(app);
            EquipMakeViewItem_Binding.Register(app);
            EquipMakeView_Binding.Register(app);
            System_Collections_Generic_List_1_EquipMakeViewItem_Binding.Register(app);
            System_Collections_Generic_List_1_EquipMakeViewItem_Binding_Enumerator_Binding.Register(app);
            UnityEngine_UI_Selectable_Binding.Register(app);
            UnityEngine_UI_Button_Binding.Register(app);
            UnityEngine_Events_UnityEvent_Binding.Register(app);
            EquipView_Binding.Register(app);
            FightHeroDetailView_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_String_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_String_Binding.Register(app);
            FightView_Binding.Register(app);
            System_Collections_Generic_IEnumerable_1_UiSlot_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_UiSlot_Binding.Register(app);
            Game_Model_FightDataInfo_Binding.Register(app);
            UnityEngine_Color32_Binding.Register(app);
            UnityEngine_UI_Shadow_Binding.Register(app);
            System_Math_Binding.Register(app);
            FightHeroInfo_Binding.Register(app);
            System_Collections_Generic_List_1_Text_Binding.Register(app);
            FightSkillTipsView_Binding.Register(app);
            FightWinView_Binding.Register(app);
            System_Collections_Generic_List_1_FightRewardItem_Binding_Enumerator_Binding.Register(app);
            FightRewardItem_Binding.Register(app);
            System_Collections_Generic_List_1_FightWinItem_Binding.Register(app);
            System_Collections_Generic_List_1_FightWinItem_Binding_Enumerator_Binding.Register(app);
            FightWinItem_Binding.Register(app);
            System_Collections_Generic_IEnumerable_1_FightRewardItem_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_FightRewardItem_Binding.Register(app);
            UnityEngine_ParticleSystem_Binding.Register(app);
            FriendGiveView_Binding.Register(app);
            FriendViewItem_Binding.Register(app);
            FriendView_Binding.Register(app);
            UnityEngine_UI_InputField_Binding.Register(app);
            System_Collections_Generic_List_1_FriendViewItem_Binding.Register(app);
            System_Collections_Generic_List_1_FriendViewItem_Binding_Enumerator_Binding.Register(app);
            HeroMakeView_Binding.Register(app);
            System_Collections_Generic_List_1_Text_Binding_Enumerator_Binding.Register(app);
            ItemInfoTips_Binding.Register(app);
            TipsView_Binding.Register(app);
            UnityEngine_RectTransformUtility_Binding.Register(app);
            UnityEngine_Screen_Binding.Register(app);
            ShopTipsEquip_Binding.Register(app);
            ShopTipsGoods_Binding.Register(app);
            System_Collections_Generic_List_1_MapSelectItem_Binding.Register(app);
            System_Collections_Generic_List_1_MapSelectItem_Binding_Enumerator_Binding.Register(app);
            MapSelectItem_Binding.Register(app);
            System_Collections_Generic_List_1_FightUiBlank_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_GameObject_Binding.Register(app);
            RuneMakeViewItem_Binding.Register(app);
            RuneMakeView_Binding.Register(app);
            System_Collections_Generic_List_1_RuneMakeViewItem_Binding.Register(app);
            System_Collections_Generic_List_1_RuneMakeViewItem_Binding_Enumerator_Binding.Register(app);
            RuneView_Binding.Register(app);
            System_Collections_Generic_List_1_RuneItem_Binding_Enumerator_Binding.Register(app);
            SelectRaceViewItem_Binding.Register(app);
            SelectRaceView_Binding.Register(app);
            System_Collections_Generic_List_1_SelectRaceViewItem_Binding.Register(app);
            System_Collections_Generic_List_1_SelectRaceViewItem_Binding_Enumerator_Binding.Register(app);
            SettingEmail_Binding.Register(app);
            System_Collections_Generic_List_1_EmailItem_Binding_Enumerator_Binding.Register(app);
            EmailItem_Binding.Register(app);
            UnityEngine_Events_UnityEventBase_Binding.Register(app);
            SettingFeedBack_Binding.Register(app);
            SettingInfo_Binding.Register(app);
            System_Collections_Generic_List_1_Toggle_Binding.Register(app);
            UnityEngine_Events_UnityEvent_1_Boolean_Binding.Register(app);
            SettingRole_Binding.Register(app);
            SettingView_Binding.Register(app);
            SettingSubView_Binding.Register(app);
            ShopView_Binding.Register(app);
            GoodsItem_Binding.Register(app);
            SelectViewItem_Binding.Register(app);
            MainView_Binding.Register(app);
            System_Collections_Generic_List_1_TaskTreasureItem_Binding_Enumerator_Binding.Register(app);
            TaskItem_Binding.Register(app);
            TavernView_Binding.Register(app);
            PoolManager_Binding.Register(app);
            RewardTips_Binding.Register(app);
            DialogPanelView_Binding.Register(app);
            AdGetPropView_Binding.Register(app);
            AdShopView_Binding.Register(app);
            TitleActivateView_Binding.Register(app);
            TreasureBuyView_Binding.Register(app);
            TreasureShopView_Binding.Register(app);
            System_Collections_Generic_List_1_TreasureRewards_Binding.Register(app);
            System_Collections_Generic_List_1_TreasureRewards_Binding_Enumerator_Binding.Register(app);
            TreasureRewards_Binding.Register(app);
            // Binding class names join a nested type to its outer type with "_Binding_". This
            // entry covers ParticleSystem.MinMaxGradient, and the next covers
            // ParticleSystem.MainModule. The generator builds enumerator names the same way.
            UnityEngine_ParticleSystem_Binding_MinMaxGradient_Binding.Register(app);
            UnityEngine_ParticleSystem_Binding_MainModule_Binding.Register(app);
            UnityEngine_Material_Binding.Register(app);
            System_Collections_Generic_List_1_TreasureItem_Binding.Register(app);
            System_Collections_Generic_List_1_TreasureItem_Binding_Enumerator_Binding.Register(app);
            TreasureItem_Binding.Register(app);
            TreasureSubView_Binding.Register(app);
            TreasureView_Binding.Register(app);
            TutorialView_Binding.Register(app);
            TutorialChaDetailView_Binding.Register(app);
            FightHero_Binding.Register(app);
            GridBlankMgr_Binding.Register(app);
            System_Collections_Generic_List_1_FightBlank_Binding.Register(app);
            CastleView_Binding.Register(app);
            System_Reflection_MemberInfo_Binding.Register(app);
            UnityEngine_Time_Binding.Register(app);
            CastleItem_Binding.Register(app);
            System_Collections_Generic_List_1_CastleItem_Binding.Register(app);
            System_Collections_Generic_List_1_CastleItem_Binding_Enumerator_Binding.Register(app);
            EditorTeamItem_Binding.Register(app);
            EditorTeamView_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_Int32_Binding.Register(app);
            System_Collections_Generic_List_1_EditorTeamItem_Binding.Register(app);
            System_Collections_Generic_List_1_EditorTeamItem_Binding_Enumerator_Binding.Register(app);
            ItemSelectView_Binding.Register(app);
            MainViewSpineControl_Binding.Register(app);
            AllViews_Binding.Register(app);
            // Two dictionaries differ only in the second argument of their Action values,
            // FightBlank versus ILTypeInstance. They are still distinct closed types, so each
            // needs its own entry.
            System_Collections_Generic_Dictionary_2_Int32_Action_2_ILTypeInstance_FightBlank_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Action_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Vector3_Binding.Register(app);
            System_Collections_Generic_List_1_FightBlank_Binding_Enumerator_Binding.Register(app);
            SpriteGhost_Binding.Register(app);
            FightSelectMgr_Binding.Register(app);
            Lean_Touch_LeanSelect_Binding.Register(app);
            FightBlank_Binding.Register(app);
            UnityEngine_Behaviour_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_FightBlank_FightBlank_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_FightBlank_FightBlank_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_FightBlank_FightBlank_Binding.Register(app);
            FightHeroHud_Binding.Register(app);
            System_Collections_Generic_List_1_FightHeroHud_Binding.Register(app);
            System_Collections_Generic_List_1_FightHeroHud_Binding_Enumerator_Binding.Register(app);
            // Direction is used as a key with script-defined values. The dictionary, its
            // enumerator and its KeyValuePair are registered together so script code can index and
            // iterate it without reflection.
            System_Collections_Generic_Dictionary_2_Direction_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Direction_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Direction_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Direction_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Color_Binding.Register(app);
            DragControl_Binding.Register(app);
            AudioItem_Binding.Register(app);
            Spine_Unity_SkeletonExtensions_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_FightHero_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Action_2_ILTypeInstance_FightBlank_Binding.Register(app);
            System_Collections_Generic_List_1_Action_2_ILTypeInstance_FightBlank_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_HurtInfo_Binding.Register(app);
            UnityEngine_TrailRenderer_Binding.Register(app);
            FxArrow_Binding.Register(app);
            System_Collections_Generic_List_1_HurtInfo_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_FightHero_Binding.Register(app);
            System_Collections_Generic_List_1_FightHero_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Transform_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Action_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Action_2_ILTypeInstance_Int32_Binding.Register(app);
            // IEnumerable<KeyValuePair<string, int>> is bound here in addition to the
            // Dictionary<string, int> entries above. Script code that passes the dictionary around
            // as that interface, for example to LINQ, dispatches through the interface type.
            System_Collections_Generic_IEnumerable_1_KeyValuePair_2_String_Int32_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_KeyValuePair_2_String_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Action_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_FightBlank_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_FightBlank_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_ILTypeInstance_FightBlank_Binding.Register(app);
            // A deeply nested generic needs its own entry as well. Here the value is an Action
            // taking an ILTypeInstance, a List<ILTypeInstance> and another ILTypeInstance, and
            // none of the simpler Action or List bindings cover it.
            System_Collections_Generic_Dictionary_2_String_Action_3_ILTypeInstance_List_1_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            UnityEngine_WWWForm_Binding.Register(app);
            System_IO_Directory_Binding.Register(app);
            System_IO_File_Binding.Register(app);
            System_IO_Path_Binding.Register(app);
            // The IMGUI types from here down, GUILayout, GUIStyle, GUISkin and GUI, are bound like
            // any other engine type. Script code that draws immediate-mode UI uses these entries.
            UnityEngine_GUILayout_Binding.Register(app);
            UnityEngine_GUILayoutOption_Binding.Register(app);
            UnityEngine_GUIStyle_Binding.Register(app);
            UnityEngine_GUIStyleState_Binding.Register(app);
            UnityEngine_GUI_Binding.Register(app);
            UnityEngine_GUISkin_Binding.Register(app);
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
