/*
 * Registers a direct getter and setter with an ILRuntime app domain for each of the forty public
 * fields declared on AllViews, so that field access from interpreted code can be routed through
 * these methods. Register looks up each field by name with reflection once, then pairs that
 * FieldInfo with two static accessors from this class. Each accessor casts the incoming object to
 * AllViews and reads or assigns the one field it is named after. The numeric suffixes run from 0
 * to 39 in the same order as the registration calls, and they keep the accessor names distinct
 * from one another.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state of its own: every member is static, and the only object the accessors touch
    /// is the AllViews instance the app domain passes in.
    /// </summary>
    unsafe class AllViews_Binding
    {
        /// <summary>
        /// Call this once during setup, before any interpreted code touches these AllViews fields;
        /// the accessors it registers take effect only from then on. Each block repeats three
        /// steps: find the field by its exact name, register its getter, then register its setter.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public limits the lookup to public fields, and Instance with Static admits either
            // kind of member. DeclaredOnly skips fields that AllViews inherits, so each name must
            // be declared on AllViews itself.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // The global:: prefix resolves AllViews in the global namespace, so a type of the same
            // name inside ILRuntime.Runtime.Generated cannot capture the reference.
            Type type = typeof(global::AllViews);

            // The single field variable is overwritten by each lookup, so each getter and setter
            // pair must be registered before the next GetField call replaces it. If a field is
            // renamed on AllViews, this string and the matching cast in its accessors must change
            // together.
            field = type.GetField("MainView", flag);
            app.RegisterCLRFieldGetter(field, get_MainView_0);
            app.RegisterCLRFieldSetter(field, set_MainView_0);
            // Registration order follows the suffix numbering; HeroView is index 1, one after
            // MainView at 0.
            field = type.GetField("HeroView", flag);
            app.RegisterCLRFieldGetter(field, get_HeroView_1);
            app.RegisterCLRFieldSetter(field, set_HeroView_1);
            field = type.GetField("RuneView", flag);
            app.RegisterCLRFieldGetter(field, get_RuneView_2);
            app.RegisterCLRFieldSetter(field, set_RuneView_2);
            field = type.GetField("EquipView", flag);
            app.RegisterCLRFieldGetter(field, get_EquipView_3);
            app.RegisterCLRFieldSetter(field, set_EquipView_3);
            field = type.GetField("ItemSelectView", flag);
            app.RegisterCLRFieldGetter(field, get_ItemSelectView_4);
            app.RegisterCLRFieldSetter(field, set_ItemSelectView_4);
            field = type.GetField("SettingView", flag);
            app.RegisterCLRFieldGetter(field, get_SettingView_5);
            app.RegisterCLRFieldSetter(field, set_SettingView_5);
            field = type.GetField("TreasureView", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureView_6);
            app.RegisterCLRFieldSetter(field, set_TreasureView_6);
            field = type.GetField("TreasureSubView", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureSubView_7);
            app.RegisterCLRFieldSetter(field, set_TreasureSubView_7);
            field = type.GetField("TreasureShopView", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureShopView_8);
            app.RegisterCLRFieldSetter(field, set_TreasureShopView_8);
            // TreasureBuyView at index 9 closes the run of treasure-related lookups that starts
            // with TreasureView at 6.
            field = type.GetField("TreasureBuyView", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureBuyView_9);
            app.RegisterCLRFieldSetter(field, set_TreasureBuyView_9);
            field = type.GetField("FightView", flag);
            app.RegisterCLRFieldGetter(field, get_FightView_10);
            app.RegisterCLRFieldSetter(field, set_FightView_10);
            field = type.GetField("FightHeroDetailView", flag);
            app.RegisterCLRFieldGetter(field, get_FightHeroDetailView_11);
            app.RegisterCLRFieldSetter(field, set_FightHeroDetailView_11);
            field = type.GetField("MapSelectView", flag);
            app.RegisterCLRFieldGetter(field, get_MapSelectView_12);
            app.RegisterCLRFieldSetter(field, set_MapSelectView_12);
            field = type.GetField("FightWinView", flag);
            app.RegisterCLRFieldGetter(field, get_FightWinView_13);
            app.RegisterCLRFieldSetter(field, set_FightWinView_13);
            // Index 14 here; EditorTeamPositionView further down at 35 is a separate field with
            // its own lookup and accessor pair.
            field = type.GetField("EditorTeamView", flag);
            app.RegisterCLRFieldGetter(field, get_EditorTeamView_14);
            app.RegisterCLRFieldSetter(field, set_EditorTeamView_14);
            field = type.GetField("TavernView", flag);
            app.RegisterCLRFieldGetter(field, get_TavernView_15);
            app.RegisterCLRFieldSetter(field, set_TavernView_15);
            field = type.GetField("EquipMakeView", flag);
            app.RegisterCLRFieldGetter(field, get_EquipMakeView_16);
            app.RegisterCLRFieldSetter(field, set_EquipMakeView_16);
            field = type.GetField("EquipMakeSubView", flag);
            app.RegisterCLRFieldGetter(field, get_EquipMakeSubView_17);
            app.RegisterCLRFieldSetter(field, set_EquipMakeSubView_17);
            field = type.GetField("RuneMakeView", flag);
            app.RegisterCLRFieldGetter(field, get_RuneMakeView_18);
            app.RegisterCLRFieldSetter(field, set_RuneMakeView_18);
            field = type.GetField("RuneMakeSubView", flag);
            app.RegisterCLRFieldGetter(field, get_RuneMakeSubView_19);
            app.RegisterCLRFieldSetter(field, set_RuneMakeSubView_19);
            // The count continues unbroken: CastleView is the twenty-first registration, so it
            // carries suffix 20.
            field = type.GetField("CastleView", flag);
            app.RegisterCLRFieldGetter(field, get_CastleView_20);
            app.RegisterCLRFieldSetter(field, set_CastleView_20);
            field = type.GetField("TaskView", flag);
            app.RegisterCLRFieldGetter(field, get_TaskView_21);
            app.RegisterCLRFieldSetter(field, set_TaskView_21);
            field = type.GetField("SelectRaceView", flag);
            app.RegisterCLRFieldGetter(field, get_SelectRaceView_22);
            app.RegisterCLRFieldSetter(field, set_SelectRaceView_22);
            field = type.GetField("HeroMakeView", flag);
            app.RegisterCLRFieldGetter(field, get_HeroMakeView_23);
            app.RegisterCLRFieldSetter(field, set_HeroMakeView_23);
            field = type.GetField("ShopView", flag);
            app.RegisterCLRFieldGetter(field, get_ShopView_24);
            app.RegisterCLRFieldSetter(field, set_ShopView_24);
            field = type.GetField("TipsView", flag);
            app.RegisterCLRFieldGetter(field, get_TipsView_25);
            app.RegisterCLRFieldSetter(field, set_TipsView_25);
            // Each block passes the same flag value, so a field added to AllViews with a different
            // access level would not be found by this lookup.
            field = type.GetField("ChessSelectView", flag);
            app.RegisterCLRFieldGetter(field, get_ChessSelectView_26);
            app.RegisterCLRFieldSetter(field, set_ChessSelectView_26);
            field = type.GetField("FriendView", flag);
            app.RegisterCLRFieldGetter(field, get_FriendView_27);
            app.RegisterCLRFieldSetter(field, set_FriendView_27);
            field = type.GetField("FriendGiveView", flag);
            app.RegisterCLRFieldGetter(field, get_FriendGiveView_28);
            app.RegisterCLRFieldSetter(field, set_FriendGiveView_28);
            field = type.GetField("StoryGameView", flag);
            app.RegisterCLRFieldGetter(field, get_StoryGameView_29);
            app.RegisterCLRFieldSetter(field, set_StoryGameView_29);
            field = type.GetField("AdventureView", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureView_30);
            app.RegisterCLRFieldSetter(field, set_AdventureView_30);
            field = type.GetField("MagicBookView", flag);
            app.RegisterCLRFieldGetter(field, get_MagicBookView_31);
            app.RegisterCLRFieldSetter(field, set_MagicBookView_31);
            field = type.GetField("AdventureHeroSelectView", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureHeroSelectView_32);
            app.RegisterCLRFieldSetter(field, set_AdventureHeroSelectView_32);
            field = type.GetField("StoryDialogView", flag);
            app.RegisterCLRFieldGetter(field, get_StoryDialogView_33);
            app.RegisterCLRFieldSetter(field, set_StoryDialogView_33);
            field = type.GetField("ChapterDesShowView", flag);
            app.RegisterCLRFieldGetter(field, get_ChapterDesShowView_34);
            app.RegisterCLRFieldSetter(field, set_ChapterDesShowView_34);
            field = type.GetField("EditorTeamPositionView", flag);
            app.RegisterCLRFieldGetter(field, get_EditorTeamPositionView_35);
            app.RegisterCLRFieldSetter(field, set_EditorTeamPositionView_35);
            field = type.GetField("EmployHeroView", flag);
            app.RegisterCLRFieldGetter(field, get_EmployHeroView_36);
            app.RegisterCLRFieldSetter(field, set_EmployHeroView_36);
            field = type.GetField("TitleActivateView", flag);
            app.RegisterCLRFieldGetter(field, get_TitleActivateView_37);
            app.RegisterCLRFieldSetter(field, set_TitleActivateView_37);
            field = type.GetField("ArenaView", flag);
            app.RegisterCLRFieldGetter(field, get_ArenaView_38);
            app.RegisterCLRFieldSetter(field, set_ArenaView_38);
            // RankView is the last lookup, with suffix 39. Counting from 0, that gives forty
            // getter and forty setter registrations in all.
            field = type.GetField("RankView", flag);
            app.RegisterCLRFieldGetter(field, get_RankView_39);
            app.RegisterCLRFieldSetter(field, set_RankView_39);
        }


        /// <summary>
        /// Getters take the target as object. The cast to AllViews throws InvalidCastException if o
        /// is some other type, and the member access throws NullReferenceException if o is null.
        /// The field value is returned as object, so the caller must cast it back to MainView.
        /// </summary>
        static object get_MainView_0(ref object o)
        {
            return ((global::AllViews)o).MainView;
        }
        /// <summary>
        /// Setters cast v to the field's declared type before storing it, so a value of the wrong
        /// type throws InvalidCastException and leaves the field unchanged. The assignment writes
        /// into the AllViews object that o refers to, so every other reference to that instance
        /// sees the new value.
        /// </summary>
        static void set_MainView_0(ref object o, object v)
        {
            ((global::AllViews)o).MainView = (global::MainView)v;
        }
        /// <summary>
        /// Same shape as the MainView getter: o is only read here, never reassigned, even though
        /// the signature passes it by reference.
        /// </summary>
        static object get_HeroView_1(ref object o)
        {
            return ((global::AllViews)o).HeroView;
        }
        /// <summary>
        /// HeroView gets the same two-cast pattern as MainView: o is cast to AllViews and v to
        /// HeroView before the store.
        /// </summary>
        static void set_HeroView_1(ref object o, object v)
        {
            ((global::AllViews)o).HeroView = (global::HeroView)v;
        }
        static object get_RuneView_2(ref object o)
        {
            return ((global::AllViews)o).RuneView;
        }
        static void set_RuneView_2(ref object o, object v)
        {
            ((global::AllViews)o).RuneView = (global::RuneView)v;
        }
        /// <summary>
        /// Index 3 matches the EquipView block in Register; if a pair is added or removed, the
        /// suffixes of the later pairs no longer line up with their positions in Register.
        /// </summary>
        static object get_EquipView_3(ref object o)
        {
            return ((global::AllViews)o).EquipView;
        }
        static void set_EquipView_3(ref object o, object v)
        {
            ((global::AllViews)o).EquipView = (global::EquipView)v;
        }
        /// <summary>
        /// Returns whatever ItemSelectView currently holds, including null if nothing has been
        /// assigned to it yet.
        /// </summary>
        static object get_ItemSelectView_4(ref object o)
        {
            return ((global::AllViews)o).ItemSelectView;
        }
        static void set_ItemSelectView_4(ref object o, object v)
        {
            ((global::AllViews)o).ItemSelectView = (global::ItemSelectView)v;
        }
        static object get_SettingView_5(ref object o)
        {
            return ((global::AllViews)o).SettingView;
        }
        static void set_SettingView_5(ref object o, object v)
        {
            ((global::AllViews)o).SettingView = (global::SettingView)v;
        }
        /// <summary>
        /// Each getter reads the live field on every call; nothing is cached between calls, so a
        /// value assigned through the matching setter shows up on the next read.
        /// </summary>
        static object get_TreasureView_6(ref object o)
        {
            return ((global::AllViews)o).TreasureView;
        }
        static void set_TreasureView_6(ref object o, object v)
        {
            ((global::AllViews)o).TreasureView = (global::TreasureView)v;
        }
        static object get_TreasureSubView_7(ref object o)
        {
            return ((global::AllViews)o).TreasureSubView;
        }
        /// <summary>
        /// The cast target TreasureSubView must stay the declared type of the field. If the field's
        /// type changes, this cast and the registration must be updated together for this accessor
        /// to keep compiling.
        /// </summary>
        static void set_TreasureSubView_7(ref object o, object v)
        {
            ((global::AllViews)o).TreasureSubView = (global::TreasureSubView)v;
        }
        static object get_TreasureShopView_8(ref object o)
        {
            return ((global::AllViews)o).TreasureShopView;
        }
        static void set_TreasureShopView_8(ref object o, object v)
        {
            ((global::AllViews)o).TreasureShopView = (global::TreasureShopView)v;
        }
        static object get_TreasureBuyView_9(ref object o)
        {
            return ((global::AllViews)o).TreasureBuyView;
        }
        static void set_TreasureBuyView_9(ref object o, object v)
        {
            ((global::AllViews)o).TreasureBuyView = (global::TreasureBuyView)v;
        }
        /// <summary>
        /// FightView is read through the same AllViews cast as the others; o must be the AllViews
        /// instance whose field is wanted.
        /// </summary>
        static object get_FightView_10(ref object o)
        {
            return ((global::AllViews)o).FightView;
        }
        static void set_FightView_10(ref object o, object v)
        {
            ((global::AllViews)o).FightView = (global::FightView)v;
        }
        /// <summary>
        /// The name and suffix tie this getter to the FightHeroDetailView block in Register, where
        /// it is passed by method group.
        /// </summary>
        static object get_FightHeroDetailView_11(ref object o)
        {
            return ((global::AllViews)o).FightHeroDetailView;
        }
        static void set_FightHeroDetailView_11(ref object o, object v)
        {
            ((global::AllViews)o).FightHeroDetailView = (global::FightHeroDetailView)v;
        }
        static object get_MapSelectView_12(ref object o)
        {
            return ((global::AllViews)o).MapSelectView;
        }
        static void set_MapSelectView_12(ref object o, object v)
        {
            ((global::AllViews)o).MapSelectView = (global::MapSelectView)v;
        }
        /// <summary>
        /// Example: if o holds an AllViews whose FightWinView field is w, this returns w unchanged,
        /// typed as object.
        /// </summary>
        static object get_FightWinView_13(ref object o)
        {
            return ((global::AllViews)o).FightWinView;
        }
        static void set_FightWinView_13(ref object o, object v)
        {
            ((global::AllViews)o).FightWinView = (global::FightWinView)v;
        }
        static object get_EditorTeamView_14(ref object o)
        {
            return ((global::AllViews)o).EditorTeamView;
        }
        static void set_EditorTeamView_14(ref object o, object v)
        {
            ((global::AllViews)o).EditorTeamView = (global::EditorTeamView)v;
        }
        /// <summary>
        /// TavernView is accessed exactly like MainView, so the notes on that getter's casts and
        /// exceptions apply here as well.
        /// </summary>
        static object get_TavernView_15(ref object o)
        {
            return ((global::AllViews)o).TavernView;
        }
        static void set_TavernView_15(ref object o, object v)
        {
            ((global::AllViews)o).TavernView = (global::TavernView)v;
        }
        static object get_EquipMakeView_16(ref object o)
        {
            return ((global::AllViews)o).EquipMakeView;
        }
        static void set_EquipMakeView_16(ref object o, object v)
        {
            ((global::AllViews)o).EquipMakeView = (global::EquipMakeView)v;
        }
        /// <summary>
        /// EquipMakeSubView has its own accessor pair, separate from EquipMakeView at index 16,
        /// because each field is registered independently.
        /// </summary>
        static object get_EquipMakeSubView_17(ref object o)
        {
            return ((global::AllViews)o).EquipMakeSubView;
        }
        static void set_EquipMakeSubView_17(ref object o, object v)
        {
            ((global::AllViews)o).EquipMakeSubView = (global::EquipMakeSubView)v;
        }
        static object get_RuneMakeView_18(ref object o)
        {
            return ((global::AllViews)o).RuneMakeView;
        }
        static void set_RuneMakeView_18(ref object o, object v)
        {
            ((global::AllViews)o).RuneMakeView = (global::RuneMakeView)v;
        }
        /// <summary>
        /// RuneMakeSubView at 19 mirrors the EquipMakeSubView pair at 17: same shape, different
        /// field.
        /// </summary>
        static object get_RuneMakeSubView_19(ref object o)
        {
            return ((global::AllViews)o).RuneMakeSubView;
        }
        static void set_RuneMakeSubView_19(ref object o, object v)
        {
            ((global::AllViews)o).RuneMakeSubView = (global::RuneMakeSubView)v;
        }
        static object get_CastleView_20(ref object o)
        {
            return ((global::AllViews)o).CastleView;
        }
        /// <summary>
        /// The setter writes into the instance and returns nothing; the ref parameter o itself is
        /// left pointing at the same AllViews object.
        /// </summary>
        static void set_CastleView_20(ref object o, object v)
        {
            ((global::AllViews)o).CastleView = (global::CastleView)v;
        }
        static object get_TaskView_21(ref object o)
        {
            return ((global::AllViews)o).TaskView;
        }
        static void set_TaskView_21(ref object o, object v)
        {
            ((global::AllViews)o).TaskView = (global::TaskView)v;
        }
        /// <summary>
        /// Any object passed as o must be an AllViews or derive from it, since the cast is the only
        /// check before the field read.
        /// </summary>
        static object get_SelectRaceView_22(ref object o)
        {
            return ((global::AllViews)o).SelectRaceView;
        }
        static void set_SelectRaceView_22(ref object o, object v)
        {
            ((global::AllViews)o).SelectRaceView = (global::SelectRaceView)v;
        }
        static object get_HeroMakeView_23(ref object o)
        {
            return ((global::AllViews)o).HeroMakeView;
        }
        static void set_HeroMakeView_23(ref object o, object v)
        {
            ((global::AllViews)o).HeroMakeView = (global::HeroMakeView)v;
        }
        static object get_ShopView_24(ref object o)
        {
            return ((global::AllViews)o).ShopView;
        }
        static void set_ShopView_24(ref object o, object v)
        {
            ((global::AllViews)o).ShopView = (global::ShopView)v;
        }
        /// <summary>
        /// TipsView is read through the same unconditional cast; there is no null check before the
        /// member access.
        /// </summary>
        static object get_TipsView_25(ref object o)
        {
            return ((global::AllViews)o).TipsView;
        }
        static void set_TipsView_25(ref object o, object v)
        {
            ((global::AllViews)o).TipsView = (global::TipsView)v;
        }
        static object get_ChessSelectView_26(ref object o)
        {
            return ((global::AllViews)o).ChessSelectView;
        }
        static void set_ChessSelectView_26(ref object o, object v)
        {
            ((global::AllViews)o).ChessSelectView = (global::ChessSelectView)v;
        }
        /// <summary>
        /// Index 27 here, with FriendGiveView following at 28, matching their order in Register.
        /// </summary>
        static object get_FriendView_27(ref object o)
        {
            return ((global::AllViews)o).FriendView;
        }
        static void set_FriendView_27(ref object o, object v)
        {
            ((global::AllViews)o).FriendView = (global::FriendView)v;
        }
        static object get_FriendGiveView_28(ref object o)
        {
            return ((global::AllViews)o).FriendGiveView;
        }
        static void set_FriendGiveView_28(ref object o, object v)
        {
            ((global::AllViews)o).FriendGiveView = (global::FriendGiveView)v;
        }
        static object get_StoryGameView_29(ref object o)
        {
            return ((global::AllViews)o).StoryGameView;
        }
        static void set_StoryGameView_29(ref object o, object v)
        {
            ((global::AllViews)o).StoryGameView = (global::StoryGameView)v;
        }
        /// <summary>
        /// AdventureView at index 30 and AdventureHeroSelectView at 32 are separate fields, each
        /// with its own lookup, getter and setter.
        /// </summary>
        static object get_AdventureView_30(ref object o)
        {
            return ((global::AllViews)o).AdventureView;
        }
        static void set_AdventureView_30(ref object o, object v)
        {
            ((global::AllViews)o).AdventureView = (global::AdventureView)v;
        }
        static object get_MagicBookView_31(ref object o)
        {
            return ((global::AllViews)o).MagicBookView;
        }
        static void set_MagicBookView_31(ref object o, object v)
        {
            ((global::AllViews)o).MagicBookView = (global::MagicBookView)v;
        }
        /// <summary>
        /// The field name in this getter matches the string passed to GetField for index 32; the
        /// two must stay identical for the pair to refer to the same field.
        /// </summary>
        static object get_AdventureHeroSelectView_32(ref object o)
        {
            return ((global::AllViews)o).AdventureHeroSelectView;
        }
        static void set_AdventureHeroSelectView_32(ref object o, object v)
        {
            ((global::AllViews)o).AdventureHeroSelectView = (global::AdventureHeroSelectView)v;
        }
        static object get_StoryDialogView_33(ref object o)
        {
            return ((global::AllViews)o).StoryDialogView;
        }
        static void set_StoryDialogView_33(ref object o, object v)
        {
            ((global::AllViews)o).StoryDialogView = (global::StoryDialogView)v;
        }
        /// <summary>
        /// ChapterDesShowView is used exactly as declared on AllViews; the getter does no
        /// conversion beyond returning the value as object.
        /// </summary>
        static object get_ChapterDesShowView_34(ref object o)
        {
            return ((global::AllViews)o).ChapterDesShowView;
        }
        static void set_ChapterDesShowView_34(ref object o, object v)
        {
            ((global::AllViews)o).ChapterDesShowView = (global::ChapterDesShowView)v;
        }
        static object get_EditorTeamPositionView_35(ref object o)
        {
            return ((global::AllViews)o).EditorTeamPositionView;
        }
        static void set_EditorTeamPositionView_35(ref object o, object v)
        {
            ((global::AllViews)o).EditorTeamPositionView = (global::EditorTeamPositionView)v;
        }
        /// <summary>
        /// EmployHeroView, index 36, follows the shared pattern: cast o, then return the field.
        /// </summary>
        static object get_EmployHeroView_36(ref object o)
        {
            return ((global::AllViews)o).EmployHeroView;
        }
        static void set_EmployHeroView_36(ref object o, object v)
        {
            ((global::AllViews)o).EmployHeroView = (global::EmployHeroView)v;
        }
        static object get_TitleActivateView_37(ref object o)
        {
            return ((global::AllViews)o).TitleActivateView;
        }
        static void set_TitleActivateView_37(ref object o, object v)
        {
            ((global::AllViews)o).TitleActivateView = (global::TitleActivateView)v;
        }
        /// <summary>
        /// ArenaView at index 38 is the second-to-last pair; only RankView follows it.
        /// </summary>
        static object get_ArenaView_38(ref object o)
        {
            return ((global::AllViews)o).ArenaView;
        }
        static void set_ArenaView_38(ref object o, object v)
        {
            ((global::AllViews)o).ArenaView = (global::ArenaView)v;
        }
        /// <summary>
        /// The last getter, index 39. Its suffix plus one equals the number of fields registered,
        /// forty.
        /// </summary>
        static object get_RankView_39(ref object o)
        {
            return ((global::AllViews)o).RankView;
        }
        /// <summary>
        /// The last setter. As with the others, a v that is not a RankView throws
        /// InvalidCastException before any assignment happens.
        /// </summary>
        static void set_RankView_39(ref object o, object v)
        {
            ((global::AllViews)o).RankView = (global::RankView)v;
        }
    }
}
