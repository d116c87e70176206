/*
 * Names of notifications passed between views and game logic, kept as constants so that posters
 * and listeners agree on one string. They are grouped by subject: resources, mail and tasks, main
 * view navigation, fights, castle and treasure, and tavern and friends.
 */
namespace HotFix_Project
{ 
    public static class NotificationConst
    {
        /// <summary>
        /// The values are string literals, so renaming a field leaves its event string unchanged
        /// unless the value is edited too.
        /// </summary>
        public const string ArenaCoinUpdate = "ArenaCoinUpdate";
        public const string NeutralHeroListUpdate = "NeutralHeroListUpdate";

        public const string RoleLevelUp = "RoleLevelUp";
        public const string FinishLogin = "FinishLogin";

        public const string ShopItemUpdate = "ShopItemUpdate";
        public const string ShopArenaItemUpdate = "ShopArenaItemUpdate";

        /// <summary>
        /// PowerUpdate and FatigueUpdate hold the values PowerUdpate and FatigueUdpate, so a
        /// listener matching by literal string must use that spelling, not the field name.
        /// </summary>
        public const string PowerUpdate = "PowerUdpate";
        public const string FatigueUpdate = "FatigueUdpate";
        public const string DiamondUpdate = "DiamondUpdate";
        public const string FreeChestUpdate = "FreeChestUpdate";
        public const string CoinUpdate = "CoinUpdate";
        public const string WoodUpdate = "WoodUpdate";
        public const string BoneUpdate = "BoneUpdate";
        public const string SoulUpdate = "SoulUpdate";
        public const string FoodUpdate = "FoodUpdate";
        public const string EquipStoneUpdate = "EquipStoneUpdate";

        public const string MailUpdate = "MailUpdate";
        /// <summary>
        /// TaskUpdate likewise holds the value TaskUdpate.
        /// </summary>
        public const string TaskUpdate = "TaskUdpate";
        public const string ActivityPointUpdate= "ActivityPointUpdate";
        public const string ActivityStateUpdate = "ActivityStateUpdate";

        /// <summary>
        /// Each MainView value is a distinct string, so a listener for one selection or navigation
        /// step does not receive the others.
        /// </summary>
        public const string OpenView = "OpenView";
        public const string MainViewSelectModelGuanQia = "MainViewSelectModelGuanQia";
        public const string MainViewSelectModelJvQing = "MainViewSelectModelJvQing";
        public const string MainViewSelectModelBiSai = "MainViewSelectModelBiSai";
        public const string MainViewGoMapSelectView = "MainViewGoMapSelectView";
        public const string MainViewGoStoryView = "MainViewGoStoryView";
        public const string MainViewGoArenaView = "MainViewGoArenaView";

        /// <summary>
        /// Fight lifecycle names: one for the start, per-round names for player, enemy, every round
        /// and hero rounds, plus end and win.
        /// </summary>
        public const string FightStart = "FightStart";
        public const string FightOnPlayerRoundStart = "FightOnPlayerRoundStart";
        public const string FightOnEnemyRoundStart = "FightOnEnemyRoundStart";
        public const string FightEnd="FightEnd";
        public const string FightWin="FightWin";
        public const string FightEveryRoundStart= "FightEveryRoundStart";
        public const string OnSelectActiveHero = "OnSelectActiveHero";

        public const string CastleLvUp = "CastleLvUp";
        public const string OpenTreasure = "OpenTreasure";

        public const string TavernSelectOneBoss = "TavernSelectOneBoss";
        public const string TavernSelectBossGo = "TavernSelectBossGo";
        public const string FriendUpdate = "FriendUpdate";
        public const string FightHeroStartRound = "FightHeroStartRound";
    }
}
