/*
 * Two transfer bundles. One carries a list of announcements. The other gathers the setting and
 * price lists, together with the GameSetting and GameDefine objects, into a single object so they
 * travel together. Both expose GameConst.CheckKey: the announcement package keeps it in a field
 * initialized at construction, while the data package reads it through a property on every access.
 */
using System.Collections.Generic;
using Game.Model;
using UnityEngine;

namespace Game.Model
{
	public class AnnouncementPackage
	{
		public List<Announcement> Announcements;
		/// <summary>
		/// A writable field set from GameConst.CheckKey at construction, so it can be replaced
		/// later, unlike DataPackage.CheckKey, which has no setter.
		/// </summary>
		public string CheckKey = GameConst.CheckKey;
	}

    /// <summary>
    /// List fields without an initializer stay null until something assigns them, so readers must
    /// null-check them; the initialized ones start as empty lists.
    /// </summary>
    public class DataPackage
    {
        public List<EquipSellPrice> EquipSellPrices;
        public List<EquipMakePrice> EquipMakePrices;
        public List<EquipUpgradePrice> EquipUpgradePrices;

		
        public List<RuneSellPrice> RuneSellPrices;
        public List<RuneForgePrice> RuneForgePrices;
        public List<RuneMakePrice> RuneMakePrices;

        /// <summary>
        /// These lists, together with HeroSetting below, have the element types CSVLikeConfigToItem
        /// takes for resolving Guids into rune, hero or equip items.
        /// </summary>
        public List<RuneSetting> RuneSettings;
        public List<EquipSetting> EquipSettings;
        public List<HeroSetting> HeroSetting;
        public List<TaskSetting> AllTasks;
        public List<ActivityPointSetting> ActivityPointSettings;

        public List<ShopItemSetting> ShopItemsSettings;
        public List<ShopArenaItemSetting> ShopArenaItemsSettings;

        public List<CastleSetting> CastleSettings; 
        
        public List<LeaderSetting> LeaderSettings = new List<LeaderSetting>(); 
        
        public List<HeroTrainingSetting> HeroTrainingSettings;
        public List<TavernSetting> TavernSettings = new List<TavernSetting>(); 
        
        public List<StageSetting> StageSettings;
        public List<HeroExpSetting> HeroExpSettings;

        public List<CastleSeatSetting> CastleSeatSettings = new List<CastleSeatSetting>(); 

        public List<QueueChestSetting> QueueChestSettings;
        public List<ShopChestSetting> ShopChestSettings;
        
        public List<ShopRefreshPriceSetting> ShopRefreshPriceSettings = new List<ShopRefreshPriceSetting>(); 
        public List<RoleLevelSetting> RoleLevelSettings;
        public List<HeroOverStartSetting> HeroOverStartSettings;
        
        /// <summary>
        /// 竞技场积分奖励
        /// </summary>
        public List<ArenaRewardSetting> ArenaRewardSettings = new List<ArenaRewardSetting>(); 

        /// <summary>
        /// Both objects are created eagerly, so their members can be reached on a fresh package
        /// without a null check on the container.
        /// </summary>
        public GameSetting GameSetting = new GameSetting();
        public GameDefine GameDefine = new GameDefine();

        public List<CastleUnlockSetting> CastleUnlockSettings;
        
        public List<AdventureEnemySetting> AdventureEnemySettings;
        public List<AdventureSetting> AdventureSettings;
        public List<ExpeditionSetting> ExpeditionSettings;
        
        /// <summary>
        /// Expression-bodied property: it is re-read from GameConst on each access and cannot be
        /// assigned.
        /// </summary>
        public string CheckKey => GameConst.CheckKey;

    }
	
}
