/*
 * NetMgr is a static hub for the client's network commands and for applying their results to the
 * game state. It holds one shared instance of most command objects. Its login wrappers call
 * Initial on the returned role before the caller's success callback runs. UpdateData applies a
 * batch of DataUpdate entries to GameGloble.Role, uses UpdateList for entity collections and
 * CheckDelta for counters, and records what the batch gained or lost. It also keeps a smoothed
 * clock offset for ServerNow and computes the next or previous daily or weekly reset time from a
 * list of offsets into the cycle.
 */
using Game;
using Game.Enum;
using Game.Model;
using GameWebApi;
using GameWebApi.Core;
using HotFix_Project.Const;
using HotFix_Project.Network.Cmd;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Debug = UnityEngine.Debug;

namespace HotFix_Project.Network
{
    /// <summary>
    /// Every member is static, so all state here is shared by the whole client: the last gain and
    /// loss lists, the last update batch and the clock offsets. Each command field holds one
    /// object, created during static initialization and reused by every caller.
    /// </summary>
    public class NetMgr
    {
        /// <summary>
        /// Unlike the fields below, these two are expression-bodied properties, so each read
        /// constructs a new command object. Two reads of HeroTrainingCheckCmd never return the same
        /// instance, and nothing configured on one instance carries over to the next read.
        /// </summary>
        public static HeroTrainingCheckCmd HeroTrainingCheckCmd => new HeroTrainingCheckCmd();
        public static HeroTrainingUpdateCmd HeroTrainingUpdateCmd => new HeroTrainingUpdateCmd();
        
        /// <summary>
        /// 战斗副本广告观看 （非必需）
        /// </summary>
        public static BattleAdvertissmentFinishedCmd BattleAdvertissmentFinishedCmd = new BattleAdvertissmentFinishedCmd();
        /// <summary>
        /// 竞技场操作-查询
        /// </summary>
        public static ArenaCheckCmd ArenaCheckCmd = new ArenaCheckCmd();

        /// <summary>
        /// 竞技场操作-强制更新
        /// </summary>
        public static ArenaForceUpdateCmd ArenaForceUpdateCmd = new ArenaForceUpdateCmd();
        /// <summary>
        /// 竞技场操作-提交防守阵容
        /// </summary>
        public static ArenaSetTeamCmd ArenaSetTeamCmd = new ArenaSetTeamCmd();

        /// <summary>
        /// 竞技场操作-开始战斗
        /// </summary>
        public static ArenaBattleStartCmd ArenaBattleStartCmd = new ArenaBattleStartCmd();

        /// <summary>
        /// 竞技场操作-结算
        /// </summary>
        public static ArenaBattleEndCmd ArenaBattleEndCmd = new ArenaBattleEndCmd();

        /// <summary>
        /// 竞技场操作-获取排名
        /// </summary>
        public static ArenaGetRankCmd ArenaGetRankCmd = new ArenaGetRankCmd();

        /// <summary>
        /// 竞技场操作-领取奖励
        /// </summary>
        public static ArenaClaimRewardCmd ArenaClaimRewardCmd = new ArenaClaimRewardCmd();

        /// <summary>
        /// Like the other command fields, this is a public static field that is not readonly, so
        /// assigning it replaces the shared instance for every later caller.
        /// </summary>
        public static GetBossProgressRankCmd GetBossProgressRankCmd = new GetBossProgressRankCmd();

        public static GetBossRankCmd GetBossRankCmd = new GetBossRankCmd();

        /// <summary>
        /// 商店
        /// 商店道具强制刷新
        /// </summary>
        public static ShopItemsForceUpdateCmd ShopItemsForceUpdateCmd = new ShopItemsForceUpdateCmd();

        public static ShopArenaItemsForceUpdateCmd ShopArenaItemsForceUpdateCmd = new ShopArenaItemsForceUpdateCmd();

        #region 周活动

        /// <summary>
        /// 周活动完成
        /// </summary>
        public static WeeklyActivityFinishCmd WeeklyActivityFinishCmd = new WeeklyActivityFinishCmd();

        /// <summary>
        /// 周活动检查
        /// 如果要强制更新，上传有问题
        /// 无法上传空的updateTimes
        /// 客户端不用调用
        /// </summary>
        public static WeeklyActivityCheckCmd WeeklyActivityCheckCmd = new WeeklyActivityCheckCmd();

        #endregion

        #region 核心体力

        public static CheckFatigueCmd CheckFatigueCmd = new CheckFatigueCmd();
        #endregion

        #region 友城

        public static ChangeRoleInfoCmd ChangeRoleInfoCmd = new ChangeRoleInfoCmd();

        public static FriendRecieveAllCmd FriendRecieveAllCmd = new FriendRecieveAllCmd();

        /// <summary>
        /// 好友检查
        /// </summary>
        public static FriendCheckCmd FriendCheckCmd = new FriendCheckCmd();

        #endregion

        #region 额度宝箱

        /// <summary>
        /// 打开额度宝箱支付 (含广告)
        /// </summary>
        public static OpenQueueChestPayCmd OpenQueueChestPayCmd = new OpenQueueChestPayCmd();
        
        public static EnqueueChestCmd EnqueueChestCmd = new EnqueueChestCmd();

        #endregion
        public static GetAnnouncementCmd GetAnnouncementCmd = new GetAnnouncementCmd();
        /// <summary>
        /// 玩家登录命令(包含登录，注册，创建角色)
        /// </summary>
        public static LoginCmd LoginCmd = new LoginCmd();

        /// <summary>
        /// 战斗开始
        /// </summary>
        public static BattleStartCmd BattleStartCmd = new BattleStartCmd();
        /// <summary>
        ///  战斗结算
        /// </summary>
        public static BattleEndCmd BattleEndCmd = new BattleEndCmd();

        /// <summary>
        /// 购买宝箱
        /// </summary>
        public static BuyChestCmd BuyChestCmd = new BuyChestCmd();

        /// <summary>
        /// 改变用户密码
        /// </summary>
        public static ChangePasswordCmd ChangePasswordCmd = new ChangePasswordCmd();

        /// <summary>
        /// 检查免费宝箱
        /// </summary>
        public static CheckFreeChestCmd CheckFreeChestCmd = new CheckFreeChestCmd();

        /// <summary>
        /// 更改英雄装备
        /// </summary>
        public static HeroChangeEquipCmd HeroChangeEquipCmd = new HeroChangeEquipCmd();

        /// <summary>
        /// 英雄替换符文
        /// </summary>
        public static HeroChangeRuneCmd HeroChangeRuneCmd = new HeroChangeRuneCmd();

        /// <summary>
        /// 免费宝箱广告观看结束
        /// </summary>
        public static FreeChestAdFinishCmd FreeChestAdFinishCmd = new FreeChestAdFinishCmd();
        /// <summary>
        /// 英雄升级
        /// </summary>
        public static HeroUpgradeCmd HeroUpgradeCmd = new HeroUpgradeCmd();
        /// <summary>
        /// 打开商店宝箱
        /// </summary>
        public static OpenShopChestCmd OpenShopChestCmd = new OpenShopChestCmd();

        /// <summary>
        /// 打开額度宝箱
        /// </summary>
        public static OpenQueueChestCmd OpenQueueChestCmd = new OpenQueueChestCmd();

        /// <summary>
        /// 用户注册绑定
        /// </summary>
        public static RegeditUserCmd RegeditUserCmd = new RegeditUserCmd();

        /// <summary>
        /// 检查体力
        /// </summary>
        public static CheckPowerCmd CheckPowerCmd = new CheckPowerCmd();

        #region 装备

        /// <summary>
        /// 装备制作
        /// </summary>
        public static EquipMakeCmd EquipMakeCmd = new EquipMakeCmd();

        /// <summary>
        /// 装备出售
        /// </summary>
        public static EquipSellCmd EquipSellCmd = new EquipSellCmd();

        /// <summary>
        /// 装备升级
        /// </summary>
        public static EquipUpgradeCmd EquipUpgradeCmd = new EquipUpgradeCmd();

        #endregion

        #region 符文

        public static RuneMakeCmd RuneMakeCmd = new RuneMakeCmd();

        public static RuneSellCmd RuneSellCmd = new RuneSellCmd();

        public static RuneForgeCmd RuneForgeCmd = new RuneForgeCmd();

        #endregion

        #region 邮件

        /// <summary>
        /// 领取邮件
        /// </summary>
        public static RecieveMailCmd RecieveMailCmd = new RecieveMailCmd();

        #endregion

        #region 商店

        /// <summary>
        /// 商店道具检查
        /// </summary>
        public static CheckShopItemsCmd CheckShopItemsCmd = new CheckShopItemsCmd();
        public static CheckArenaShopItemsCmd CheckArenaShopItemsCmd = new CheckArenaShopItemsCmd();

        /// <summary>
        /// 买商店道具
        /// </summary>
        public static BuyShopItemsCmd BuyShopItemsCmd = new BuyShopItemsCmd();
        public static BuyArenaShopItemsCmd BuyArenaShopItemsCmd = new BuyArenaShopItemsCmd();

        #endregion

        /// <summary>
        /// 关卡扫荡
        /// </summary>
        public static BattleSweepCmd BattleSweepCmd = new BattleSweepCmd();




        public static FeedbackCmd FeedbackCmd = new FeedbackCmd();

        public static CheckMailCmd CheckMailCmd = new CheckMailCmd();

        #region 任务

        public static TaskFinishCmd TaskFinishCmd = new TaskFinishCmd();

        public static TaskCheckCmd TaskCheckCmd = new TaskCheckCmd();

        #endregion
        #region 活动

        public static ActivityFinishCmd ActivityFinishCmd = new ActivityFinishCmd();

        #endregion

        /// <summary>
        /// 种族解锁
        /// </summary>
        public static UnlockRaceCmd UnlockRaceCmd = new UnlockRaceCmd();

        /// <summary>
        /// 城堡领取
        /// </summary>
        public static CastleGainCmd CastleGainCmd = new CastleGainCmd();

        /// <summary>
        /// 城堡升级
        /// </summary>
        public static CastleUpgradeCmd CastleUpgradeCmd = new CastleUpgradeCmd();

        #region 好友

        public static FriendAddCmd FriendAddCmd = new FriendAddCmd();

        public static FriendConfirmCmd FriendConfirmCmd = new FriendConfirmCmd();

        public static FriendGetRandomUserListCmd FriendGetRandomUserListCmd = new FriendGetRandomUserListCmd();

        public static FriendRecieveGiftCmd FriendRecieveGiftCmd = new FriendRecieveGiftCmd();

        public static FriendRemoveCmd FriendRemoveCmd = new FriendRemoveCmd();

        public static FriendSearchByIdCmd FriendSearchByIdCmd = new FriendSearchByIdCmd();

        public static FriendSendGiftCmd FriendSendGiftCmd = new FriendSendGiftCmd();

        public static FriendGetInfoCmd FriendGetInfoCmd = new FriendGetInfoCmd();

        #endregion

        #region 征程秘境

        /// <summary>
        /// 探险更新
        /// </summary>
        public static AdventureUpdateCmd AdventureUpdateCmd = new AdventureUpdateCmd();


        /// <summary>
        /// 探险结束
        /// </summary>
        public static AdventureEndCmd AdventureEndCmd = new AdventureEndCmd();

        /// <summary>
        /// 探险开始
        /// </summary>
        public static AdventureStartCmd AdventureStartCmd = new AdventureStartCmd();

        /// <summary>
        /// 征程中战斗结束
        /// </summary>
        public static AdventureBattleEndCmd AdventureBattleEndCmd = new AdventureBattleEndCmd();

        /// <summary>
        /// 从征程副本中召回
        /// </summary>
        public static AdventureReturnCmd AdventureReturnCmd = new AdventureReturnCmd();

        /// <summary>
        /// 远征开始
        /// </summary>
        public static ExpeditionStartCmd ExpeditionStartCmd = new ExpeditionStartCmd();

        /// <summary>
        /// 远征结束
        /// </summary>
        public static ExpeditionEndCmd ExpeditionEndCmd = new ExpeditionEndCmd();

        #endregion

        public static HeroTrainingCmd HeroTrainingCmd = new HeroTrainingCmd();

        #region 中立英雄

        /// <summary>
        /// 中立英雄加入队列
        /// </summary>
        public static NeutralHeroCheckCmd NeutralHeroCheckCmd = new NeutralHeroCheckCmd();

        public static NeutralHeroRecruitCmd NeutralHeroRecruitCmd = new NeutralHeroRecruitCmd();

        #endregion

        #region 私人订制

        public static DebugRefreshTaskCmd DebugRefreshTaskCmd = new DebugRefreshTaskCmd();

        public static DebugSendMailCmd DebugSendMailCmd = new DebugSendMailCmd();

        #endregion
        public static DebugBuyDiamondCmd DebugBuyDiamondCmd = new DebugBuyDiamondCmd();

        public static DebugLvupToMaxCmd DebugLvupToMaxCmd = new DebugLvupToMaxCmd();
        public static DebugGetValueItemCmd DebugGetValueItemCmd = new DebugGetValueItemCmd();
        public static DebugGetObjectItemCmd DebugGetObjectItemCmd = new DebugGetObjectItemCmd();

        /// <summary>
        /// These two lists hold the results of the most recent UpdateData call. UpdateData replaces
        /// both with new empty lists at its start, so entries never carry over from one call to the
        /// next.
        /// </summary>
        private static List<ItemInfo> _lastLost = new List<ItemInfo>();
        private static List<ItemInfo> _lastGain = new List<ItemInfo>();
        /// <summary>
        /// This stays null until something assigns LastUpdateDate; the property below returns an
        /// empty list in that case.
        /// </summary>
        private static List<DataUpdate> _lastDataUpdates;
        /// <summary>
        /// The null-conditional access yields null instead of throwing while GameGloble.Role is
        /// null.
        /// </summary>
        public static string CurrentRoleId => Game.GameGloble.Role?._id;

        /// <summary>
        /// This never returns null, because a null backing field yields a new empty list. Only this
        /// class can assign it, and UpdateData does so on every call, so its contents describe only
        /// the latest batch.
        /// </summary>
        public static List<ItemInfo> LastLost
        {
            get => _lastLost ?? new List<ItemInfo>();
            private set => _lastLost = value;
        }

        /// <summary>
        /// The same null rule as LastLost applies. After the switch in UpdateData fills it, the
        /// contents of a Gain update can replace the whole list.
        /// </summary>
        public static List<ItemInfo> LastGain
        {
            get => _lastGain ?? new List<ItemInfo>();
            private set => _lastGain = value;
        }
        /// <summary>
        /// This holds the exact list last passed to UpdateData, including a null or empty one; with
        /// a null list, reads return an empty list. Its setter is public, unlike those of LastGain
        /// and LastLost.
        /// </summary>
        public static List<DataUpdate> LastUpdateDate
        {
            get => _lastDataUpdates ?? new List<DataUpdate>();
            set => _lastDataUpdates = value;
        }
        /// <summary>
        /// 使用自定义id登录
        /// </summary>
        /// <param name="customId"></param>
        /// <param name="onSucceed"></param>
        /// <param name="onFail"></param>
        public static void LoginCustomId(string customId, Action onSucceed, Action<int, string> onFail)
        {
            // The custom id goes through the same device-id login command as LoginDeviceId below,
            // without the debug suffix that method can add.
            var deviceId = customId;
            // On success, Initial runs on the returned role before onSucceed is invoked. On
            // failure, the response code is cast to int and passed to onFail with the response
            // message.
            LoginCmd.LoginDeviceId(deviceId, role =>
            {
                role.Initial();
                onSucceed();
            }, respone => onFail((int) respone.ResponeCode, respone.Msg));
        }

        /// <summary>
        /// The success and failure handling matches LoginCustomId, but through the username path.
        /// loginKey is passed on unchanged; GetLoginKey below builds a key from a username and a
        /// password.
        /// </summary>
        public static void LoginUserName(string userName, string loginKey, Action onSucceed, Action<int, string> onFail)
        {
            LoginCmd.LoginUserName(userName, loginKey, role =>
            {
                role.Initial();
                onSucceed();
            }, respone => onFail((int) respone.ResponeCode, respone.Msg));
        }
        
        public static string GetLoginKey(string userName, string password)
        {
           // The fully qualified type name makes this call resolve to the static GetLoginKey on
           // the LoginCmd type rather than through the static field of the same name.
           return HotFix_Project.Network.Cmd.LoginCmd.GetLoginKey(userName, password);
        }

        /// <summary>
        /// 使用设备id登录
        /// </summary>
        /// <param name="onSucceed"></param>
        /// <param name="onFail"></param>
        public static void LoginDeviceId(Action onSucceed, Action<int, string> onFail)
        {
            // Unity's per-device identifier is the default login id.
            var deviceId = SystemInfo.deviceUniqueIdentifier;
            // With DebugMode on and a non-empty DebugNum, the id gets a suffix, so each DebugNum
            // value yields its own id on the same device. For example, a device id "abc" with
            // DebugNum "2" becomes "abc-2". Otherwise the raw identifier is used.
            if (Game.GameConst.DebugMode && !string.IsNullOrEmpty(Game.NetworkConfig.DebugNum))
            {
                deviceId = $"{deviceId}-{Game.NetworkConfig.DebugNum}";
                Debug.LogError("DebugLogin " + $"调试登录模式=>id:{Game.NetworkConfig.DebugNum} " + $"NetworkConfig.Debugging==true  " + $"deviceId:{deviceId} " +$"NetworkConfig.DebugNum:{Game.NetworkConfig.DebugNum}");
            }

            LoginCmd.LoginDeviceId(deviceId, role =>{
                role.Initial();
                onSucceed();
            }, respone =>
            {
                // This path logs the failure before forwarding it, unlike the two login wrappers
                // above, which forward it without logging.
                Debug.LogError($"登录失败:code=>{(int) respone.ResponeCode}  msg:{respone.Msg}");
                onFail((int)respone.ResponeCode, respone.Msg);
            });
        }

        /// <summary>
        /// UpdateData dispatches each entry by Code. Counter codes parse an int, record the change
        /// with CheckDelta, then overwrite the role field. JSON codes store the result of
        /// DoubleJsonToString and usually call the matching Role update method. Time codes go
        /// through ParseDateTime, and entity codes go through UpdateList. An exception from
        /// int.Parse, ParseDateTime or UpdateList ends the loop, leaving earlier entries applied
        /// and later ones unapplied.
        /// </summary>
        public static void UpdateData(List<DataUpdate> updates )
        {
            // This is stored before the null check, so LastUpdateDate reflects even a null or
            // empty batch.
            LastUpdateDate = updates;
            
            // These lists are reset before the early return, so an empty or null batch clears the
            // previous call's gains and losses.
            LastGain = new List<ItemInfo>();
            LastLost = new List<ItemInfo>();

            if (updates == null || updates.Count == 0)
            {
                return;
            }

            foreach (var update in updates)
            {
                Debug.Log($"<color=green>DataUpdate</color> : {update.Code} \n  {update.DataJson}");
                switch (update.Code)
                {
                    case UpdateDataCode.None:
                        break;
                    case UpdateDataCode.Diamond:
                        // Counter pattern: CheckDelta must run before the assignment, because it
                        // compares the current role value with the new one; reversing the two
                        // lines would always give a delta of 0. For example, Diamond 100 and
                        // DataJson "130" give CheckDelta(100, 130), which adds a +30 entry to
                        // LastGain before Diamond becomes 130.
                        var diamond = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Diamond, diamond);
                        GameGloble.Role.Diamond = diamond;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.DiamondUpdate);
                        break;
                    case UpdateDataCode.Chest:
                        // The chest data is a dictionary of counts keyed by string. Each key's new
                        // count is compared with the role's current count read through SaftGet,
                        // and the signed difference is passed to ToItemInfo. For example, 2 going
                        // to 5 adds an item built with 3 to LastGain, 2 going to 1 adds one built
                        // with -1 to LastLost, and equal counts add nothing. Keys missing from the
                        // new data are not examined.
                        var chestdata = GameHelper.DeserializeDoubleJsonToString<Dictionary<string, int>>(update.DataJson);
                        var chestLast = GameGloble.Role.Chest;
                        foreach (var key in chestdata.Keys.ToList())
                        {
                            var oldnum = chestLast.SaftGet(key);
                            var deltaNum = chestdata[key] - oldnum;
                            var item = UIConst.GetDisplayInfo(key).ToItemInfo(deltaNum);
                            if (deltaNum < 0)
                            {
                                LastLost.Add(item);
                            }
                            else if (deltaNum > 0)
                            {
                                LastGain.Add(item);
                            }
                        }
                        
                        // The role's chest JSON is replaced only after the loop, because the loop
                        // reads the old counts from Role.Chest. UpdateChest is called after the
                        // new JSON is in place.
                        GameGloble.Role.ChestJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateChest();
                        break;
                    case UpdateDataCode.FriendStateNum:
                        // No CheckDelta call here, so changes to this value never appear in
                        // LastGain or LastLost.
                        GameGloble.Role.FriendStateNum = int.Parse(update.DataJson);
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.FriendUpdate);
                        break;
                    case UpdateDataCode.FreeChestUpdateTime:
                        // Time values arrive as quoted strings; ParseDateTime strips the quotes
                        // and parses them.
                        GameGloble.Role.FreeChestUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.Coin:
                        var coin = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Coin, coin);
                        GameGloble.Role.Coin = coin;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.CoinUpdate);
                        break;
                    case UpdateDataCode.BossState:
                        // JSON-backed fields set the JSON property first and then call the
                        // matching Role update method, which runs after the new value is stored.
                        // Unlike counters, these cases add nothing to LastGain or LastLost.
                        GameGloble.Role.WinBossCountJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateWinBossCount();
                        break;
                    case UpdateDataCode.CurBossId:
                        GameGloble.Role.CurBossId = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.Power:
                        var power = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Power, power);
                        GameGloble.Role.Power = power;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.PowerUpdate);
                        break;
                    case UpdateDataCode.PowerUpdateTime:
                        GameGloble.Role.PowerUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    // Honor is recorded by CheckDelta like the other counters, but no notification
                    // is posted.
                    case UpdateDataCode.Honor:
                        var honor = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Honor, honor);
                        GameGloble.Role.Honor = honor;
                        break;
                    case UpdateDataCode.StoneRune:
                        var runeStone = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.StoneRune, runeStone);
                        GameGloble.Role.StoneRune = runeStone;
                        break;
                    case UpdateDataCode.StoneEquip:
                        // This follows the Chest delta pattern, but the display entry is looked up
                        // by the ValueItemType member name derived from the key, not by the raw
                        // key.
                        var ldata = GameHelper.DeserializeDoubleJsonToString<Dictionary<string, int>>(update.DataJson);
                        var lLast = GameGloble.Role.StoneEquip;
                        foreach (var key in ldata.Keys.ToList())
                        {
                            var oldnum = lLast.SaftGet(key);
                            var deltaNum =  ldata[key]-oldnum;
                            // Each key is a numeric offset from StoneEquipN in
                            // ValueItemType, so int.Parse throws on a non-numeric key. For
                            // example, key "2" maps to StoneEquipN + 2.
                            var valueItem = (ValueItemType) (ValueItemType.StoneEquipN + int.Parse(key));
                            var item = UIConst.GetDisplayInfo(valueItem.ToString()).ToItemInfo( deltaNum);
                            if (deltaNum<0)
                            {
                                LastLost.Add(item);
                            }
                            else if (deltaNum>0)
                            {
                                LastGain.Add(item);
                                
                            }
                        }

                        GameGloble.Role.StoneEquipJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateStoneEquip();
                        // The notification is posted only after UpdateStoneEquip has run on the
                        // new JSON.
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.EquipStoneUpdate);
                        break;
                    case UpdateDataCode.Task:
                        GameGloble.Role.TasksJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateTask();
                        // This notification is posted with a literal string rather than a
                        // NotificationConst member, so a listener must subscribe with exactly the
                        // same string.
                        GameMgr.NotificationCentre.PostNotification(null, "TaskUdpate");
                        break;
                    case UpdateDataCode.TaskUpdateTime:
                        GameGloble.Role.TaskUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.ActivityState:
                        GameGloble.Role.ActivityStateJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateActivity();
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.ActivityStateUpdate);
                        break;
                    case UpdateDataCode.ActivityPoint:
                        // Activity points are stored without CheckDelta, so they never appear in
                        // LastGain or LastLost.
                        var activityPoint = int.Parse(update.DataJson);
                        GameGloble.Role.ActivityPoint = activityPoint;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.ActivityPointUpdate);
                        break;
                    case UpdateDataCode.ShopUpdateTime:
                        GameGloble.Role.ShopUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.ShopItems:
                        GameGloble.Role.ShopItemJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateShopItem();
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.ShopItemUpdate);
                        break;
                    case UpdateDataCode.Castle:
                        var b = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.CastleJson = b;
                        GameGloble.Role.UpdateCastle();
                        break;
                    case UpdateDataCode.TrainingQueue:
                        GameGloble.Role.TrainingQueueJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateTrainingQueue();
                        break;
                    case UpdateDataCode.KVS:
                        GameGloble.Role.KVSJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateKVS();
                        break;
                    case UpdateDataCode.HonorTotal:
                        // HonorTotal is stored as given, with no delta and no notification.
                        var honorTotal = int.Parse(update.DataJson);
                        GameGloble.Role.HonorTotal = honorTotal;
                        break;
                    case UpdateDataCode.CurrentQueueChest:
                        GameGloble.Role.CurrentQueueChest = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.QueueChestStartTime:
                        GameGloble.Role.QueueChestStartTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.QueueChestEndTime:
                        GameGloble.Role.QueueChestEndTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.QueueChest:
                        GameGloble.Role.QueueChestJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateQueueChest();
                        break;
                    case UpdateDataCode.RoleExp:
                        var exp = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.RoleExp, exp);
                        GameGloble.Role.RoleExp = exp;
                        break;
                    case UpdateDataCode.RoleLevel:
                        // RoleLevelUp is posted only when the new level is strictly higher, and it
                        // is posted before Lv is assigned; an equal or lower value just overwrites
                        // Lv. For example, Lv 4 with DataJson "5" posts the notification and then
                        // sets Lv to 5.
                        var cur = int.Parse(update.DataJson);
                        if (GameGloble.Role.Lv < cur)
                        {
                            GameMgr.NotificationCentre.PostNotification(null, NotificationConst.RoleLevelUp);
                        }
                        GameGloble.Role.Lv = cur;
                        break;
                    case UpdateDataCode.WeeklyActivityState:
                        // Unlike ActivityState, this case calls no Role update method after
                        // storing the JSON, though both cases post ActivityStateUpdate.
                        GameGloble.Role.WeeklyActivityStateJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.ActivityStateUpdate);
                        break;
                    case UpdateDataCode.WeeklyActivityPoint:
                        GameGloble.Role.WeeklyActivityPoint = int.Parse(update.DataJson);
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.ActivityPointUpdate);
                        break;
                    case UpdateDataCode.Bone:
                        var bone = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Bone, bone);
                        GameGloble.Role.Bone = bone;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.BoneUpdate);
                        break;
                    case UpdateDataCode.Soul:
                        var soul = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Soul, soul);
                        GameGloble.Role.Soul = soul;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.SoulUpdate);
                        break;
                    case UpdateDataCode.Food:
                        var food = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Food, food);
                        GameGloble.Role.Food = food;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.FoodUpdate);
                        break;
                    case UpdateDataCode.Wood:
                        var wood = int.Parse(update.DataJson);
                        CheckDelta(update.Code,GameGloble.Role.Wood, wood);
                        GameGloble.Role.Wood = wood;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.WoodUpdate);
                        break;
                    case UpdateDataCode.Rune:
                        // UpdateList applies the change to Role.Rune and returns the deserialized
                        // runes. Each rune counts as one item in LastGain on Add or in LastLost on
                        // Remove; an Update changes the list but records nothing.
                        var runeData = UpdateList(GameGloble.Role.Rune, update);
                        if (update.Type == UpdateType.Add)
                        {
                            LastGain.AddRange(runeData.Select(r => r.ToItemInfo(1)));
                        }
                        else if(update.Type == UpdateType.Remove)
                        {
                            LastLost.AddRange(runeData.Select(r => r.ToItemInfo(1)));
                        }

                        break;
                    case UpdateDataCode.Equip:
                        var equipData= UpdateList(GameGloble.Role.Equip, update);
                        if (update.Type == UpdateType.Add)
                        {
                            LastGain.AddRange(equipData.Select(r => r.ToItemInfo(1)));
                        }
                        else if (update.Type == UpdateType.Remove)
                        {
                            LastLost.AddRange(equipData.Select(r => r.ToItemInfo(1)));
                        }

                        break; //装备 增加或删除 
                    case UpdateDataCode.Hero:
                        // For Add and Update, the returned objects are the same instances
                        // UpdateList put into Role.Hero, so ApplyChange acts on the stored
                        // entries. For Remove, they are the deserialized objects, which are no
                        // longer in any role list.
                        var heroData= UpdateList(GameGloble.Role.Hero, update);
                        foreach (var data in heroData)
                        {
                            data.ApplyChange();
                        }
                        
                        if (update.Type == UpdateType.Add)
                        {
                            LastGain.AddRange(heroData.Select(r => r.ToItemInfo(1)));
                        }
                        else if (update.Type == UpdateType.Remove)
                        {
                            LastLost.AddRange(heroData.Select(r => r.ToItemInfo(1)));
                        }

                        break;
                    case UpdateDataCode.Mail:
                        var mailData = UpdateList(GameGloble.Role.Mail, update);
                        foreach (var data in mailData)
                        {
                            data.ApplyChange();
                        }

                        if (update.Type == UpdateType.Add)
                        {
                            // Each mail expands into every item its parameterless ToItemInfo
                            // yields, so one mail can add several entries.
                            LastGain.AddRange(mailData.SelectMany(r => r.ToItemInfo()));
                        }
                        else if (update.Type == UpdateType.Remove)
                        {
                            LastLost.AddRange(mailData.SelectMany(r => r.ToItemInfo()));
                        }
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.MailUpdate);
                        break;
                    case UpdateDataCode.Friend:
                        // Friends get ApplyChange like heroes and mail, but nothing is recorded in
                        // LastGain or LastLost.
                        var friendData= UpdateList(GameGloble.Role.Friends, update);
                        foreach (var data in friendData)
                        {
                            data.ApplyChange();
                        }
                        break;//好友
                   case UpdateDataCode.CastleGainTime:
                        GameGloble.Role.LastCastleGainTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.NeutralUpdateTime:
                        GameGloble.Role.NeutralUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.NeutralHeroInShop:
                        GameGloble.Role.NeutralHeroInShopJson = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.Icon:
                        GameGloble.Role.IconImageId = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.NickName:
                        GameGloble.Role.NickName = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.FriendRemoveCount:
                        var removeCount = int.Parse(update.DataJson);
                        GameGloble.Role.DelFriendNum = removeCount;
                        break;
                    case UpdateDataCode.GetCommonTitle:
                        GameGloble.Role.GetCommonTitleJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateGetCommonTitle();
                        break;
                    case UpdateDataCode.WeeklyActivityUpdateTime:
                        GameGloble.Role.WeeklyActivityUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.TodayShopRefreshTimes:
                        GameGloble.Role.TodayShopRefreshTimes = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.TodayShopArenaRefreshTimes:
                        GameGloble.Role.TodayShopArenaRefreshTimes = int.Parse(update.DataJson);
                        break;
                    // This code and the Code57 to Code126 cases below are matched with empty
                    // bodies, so those codes pass without reaching the default branch's error log.
                    case UpdateDataCode.Code43:
                        break;
                    case UpdateDataCode.Fatigue:
                        var fatigue = int.Parse(update.DataJson);
                        CheckDelta(update.Code, GameGloble.Role.Fatigue, fatigue);
                        GameGloble.Role.Fatigue = fatigue;
                        // Fatigue uses the counter pattern but posts PowerUpdate rather than a
                        // fatigue-specific notification.
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.PowerUpdate);
                        break;
                    case UpdateDataCode.FatigueTime:
                        GameGloble.Role.FatigueUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.ShopArenaItems:
                        GameGloble.Role.ShopArenaItemJson = GameHelper.DoubleJsonToString(update.DataJson);
                        GameGloble.Role.UpdateShopArenaItem();
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.ShopArenaItemUpdate);
                        break;
                    case UpdateDataCode.ShopArenaUpdateTime:
                        GameGloble.Role.ShopArenaUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaCoin:
                        // ArenaCoin is recorded by CheckDelta like the other counters; the
                        // notification posted is PowerUpdate.
                        var arenaCoin = int.Parse(update.DataJson);
                        CheckDelta(update.Code, GameGloble.Role.ArenaCoin, arenaCoin);
                        GameGloble.Role.ArenaCoin = arenaCoin;
                        GameMgr.NotificationCentre.PostNotification(null, NotificationConst.PowerUpdate);
                        GameGloble.Role.ArenaCoin = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaUpdateTime:
                        GameGloble.Role.ArenaUpdateTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaOpponents:
                        GameGloble.Role.ArenaOpponentsJson = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaTeam:
                        GameGloble.Role.ArenaTeamJson = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaWinCount:
                        GameGloble.Role.ArenaWinCount = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaRewardState:
                        GameGloble.Role.ArenaRewardStateJson = GameHelper.DoubleJsonToString(update.DataJson);
                         break;
                    case UpdateDataCode.ArenaBattleCount:
                        GameGloble.Role.ArenaBattleCount = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.TodayArenaRefreshTimes:
                        GameGloble.Role.TodayArenaRefreshTimes = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.ArenaScore:
                        GameGloble.Role.ArenaScore = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.Code57:
                        break;
                    case UpdateDataCode.Code58:
                        break;
                    case UpdateDataCode.Code59:
                        break;
                    case UpdateDataCode.Code60:
                        break;
                    case UpdateDataCode.Code61:
                        break;
                    case UpdateDataCode.Code62:
                        break;
                    case UpdateDataCode.Code63:
                        break;
                    case UpdateDataCode.Code64:
                        break;
                    case UpdateDataCode.Code65:
                        break;
                    case UpdateDataCode.Code66:
                        break;
                    case UpdateDataCode.Code67:
                        break;
                    case UpdateDataCode.Code68:
                        break;
                    case UpdateDataCode.Code69:
                        break;
                    case UpdateDataCode.Code081:
                        break;

                    case UpdateDataCode.Code082:
                        break;

                    case UpdateDataCode.Code083:
                        break;

                    case UpdateDataCode.Code084:
                        break;

                    case UpdateDataCode.Code085:
                        break;

                    case UpdateDataCode.Code086:
                        break;

                    case UpdateDataCode.Code087:
                        break;

                    case UpdateDataCode.Code088:
                        break;

                    case UpdateDataCode.Code089:
                        break;

                    case UpdateDataCode.Code090:
                        break;

                    case UpdateDataCode.Code091:
                        break;

                    case UpdateDataCode.Code092:
                        break;

                    case UpdateDataCode.Code093:
                        break;

                    case UpdateDataCode.Code094:
                        break;

                    case UpdateDataCode.Code095:
                        break;

                    case UpdateDataCode.Code096:
                        break;

                    case UpdateDataCode.Code097:
                        break;

                    case UpdateDataCode.Code098:
                        break;

                    case UpdateDataCode.Code099:
                        break;

                    case UpdateDataCode.Code100:
                        break;

                    case UpdateDataCode.Code101:
                        break;

                    case UpdateDataCode.Code102:
                        break;

                    case UpdateDataCode.Code103:
                        break;

                    case UpdateDataCode.Code104:
                        break;

                    case UpdateDataCode.Code105:
                        break;

                    case UpdateDataCode.Code106:
                        break;

                    case UpdateDataCode.Code107:
                        break;

                    case UpdateDataCode.Code108:
                        break;

                    case UpdateDataCode.Code109:
                        break;

                    case UpdateDataCode.Code110:
                        break;

                    case UpdateDataCode.Code111:
                        break;

                    case UpdateDataCode.Code112:
                        break;

                    case UpdateDataCode.Code113:
                        break;

                    case UpdateDataCode.Code114:
                        break;

                    case UpdateDataCode.Code115:
                        break;

                    case UpdateDataCode.Code116:
                        break;

                    case UpdateDataCode.Code117:
                        break;

                    case UpdateDataCode.Code118:
                        break;

                    case UpdateDataCode.Code119:
                        break;

                    case UpdateDataCode.Code120:
                        break;

                    case UpdateDataCode.Code121:
                        break;

                    case UpdateDataCode.Code122:
                        break;

                    case UpdateDataCode.Code123:
                        break;

                    case UpdateDataCode.Code124:
                        break;

                    case UpdateDataCode.Code125:
                        break;

                    case UpdateDataCode.Code126:
                        break;

                    case UpdateDataCode.MaxStage:
                        // The stage record values are plain overwrites, with no delta and no
                        // notification.
                        GameGloble.Role.MaxStage = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.MaxStageScore:
                        GameGloble.Role.MaxStageScore = int.Parse(update.DataJson);
                        break;
                    case UpdateDataCode.MaxStageScoreTime:
                        GameGloble.Role.MaxStageScoreTime = ParseDateTime(update.DataJson);
                        break;
                    case UpdateDataCode.MaxStageHeros:
                        GameGloble.Role.MaxStageHerosJson = GameHelper.DoubleJsonToString(update.DataJson);
                        break;
                    // Gain has no effect inside the loop; it is read after the loop ends.
                    case UpdateDataCode.Gain:
                        break;
                    default:
                        // A code without a case is logged here, and the loop moves on to the next
                        // update.
                        Debug.LogError($"收到了数据更新，但是没有相应数据类型处理:<color=yellow>{nameof(UpdateDataCode)}.{update.Code}</color>");
                        break;
                }
            }
            
            // Only the first Gain entry is used. Its item list replaces LastGain entirely,
            // discarding every gain the switch recorded, while LastLost keeps what the switch
            // added. For example, a Coin change of +30 plus a Gain entry with two items leaves
            // LastGain with just those two items.
            var realGain = updates.Find(r => r.Code == UpdateDataCode.Gain);
            if (realGain != null)
            {
                var realGainData = GameHelper.DeserializeDoubleJsonToString<List<AnyItem>>(realGain.DataJson);
                NetMgr.LastGain = realGainData.Select(r => r.ToItemInfo()).ToList();
            }

            if (NetMgr.LastGain.Count > 0)
            {
                Debug.Log("<color=orange>NetMgr.LastGain.Count</color> : "+NetMgr.LastGain.Count);
            }
          
        }

        /// <summary>
        /// Time values arrive as JSON string literals, so the outer double quotes are trimmed
        /// first. Invariant culture keeps the parse independent of the device locale.
        /// AdjustToUniversal converts a string that carries an offset or zone to UTC; a string
        /// without one keeps its clock value and has an unspecified Kind. Text that cannot be
        /// parsed throws FormatException, which stops the UpdateData loop.
        /// </summary>
        private static DateTime ParseDateTime(string data)
        {
            return DateTime.Parse(data.Trim('\"'),
                DateTimeFormatInfo.InvariantInfo,
                DateTimeStyles.AdjustToUniversal);
        }

        /// <summary>
        /// This computes newest minus old and records it only when GetDisplayInfo returns a display
        /// entry for the code's name; a code without an entry is skipped. For example, old 50 and
        /// newest 20 give -30, so an item built with -30 goes to LastLost, and a delta of 0 adds
        /// nothing. Callers must pass the role value as it was before the overwrite.
        /// </summary>
        private static void CheckDelta(UpdateDataCode code, int old, int newest)
        {
            var delta = newest - old;
            var info = UIConst.GetDisplayInfo(code.ToString(), false)?.ToItemInfo(delta);
            if (info == null)
            {
                return;
            }
            if (delta < 0)
            {
                NetMgr.LastLost.Add(info);
            }
            else if (delta > 0)
            {
                NetMgr.LastGain.Add(info);
            }
            
        }
        /// <summary>
        /// The entry's JSON is deserialized into one or more T objects, which are applied to
        /// targetList by _id according to the update's Type. The method returns those deserialized
        /// objects, not the target list, so callers see exactly what the update carried.
        /// </summary>
        private static List<T> UpdateList<T>(List<T> targetList, DataUpdate data) where T : Entity
        {
            var updateData = new List<T>();
            // Only a value starting with "[" or with the two characters "\"[" takes the list path.
            // Any other value, including one with leading whitespace before the bracket, is
            // deserialized as a single T.
            if (data.DataJson.StartsWith("[")|| data.DataJson.StartsWith("\"["))
            {
                var dputData = GameHelper.Deserialize<List<T>>(data.DataJson);
                updateData.AddRange(dputData);
            }
            else
            {
                updateData.Add(GameHelper.Deserialize<T>(data.DataJson));
            }

            switch (data.Type)
            {
                case UpdateType.Add:
                    
                    foreach (T changed in updateData)
                    {
                        UnityEngine.Debug.Log($"<color=yellow>Data</color> : {data.Type} : {data.Code} : {changed._id}");
                        // On Add, an existing entry with the same _id is removed and the new
                        // object appended, so a replaced entry moves to the end of the list
                        // instead of keeping its place.
                        var findData = targetList.Find(r => r._id == changed._id);
                        if (findData == null)
                        {
                            targetList.Add(changed);
                        }
                        else
                        {
                            UnityEngine.Debug.LogWarning("数据更新(Add) : 找到了相同数据，现在已经更新了相应数据");
                            targetList.Remove(findData);
                            targetList.Add(changed);
                        }
                    }

                    break;
                case UpdateType.Remove:
                    foreach (T changed in updateData)
                    {
                        UnityEngine.Debug.Log($"<color=yellow>Data</color> : {data.Type} : {data.Code} : {changed._id}");
                        // Remove matches by _id only and removes the stored object, not the
                        // deserialized one. A missing id is logged and skipped rather than treated
                        // as an error, so the remaining items are still processed.
                        var findData = targetList.Find(r => r._id == changed._id);
                        if (findData == null)
                        {
                            UnityEngine.Debug.LogError("数据更新(Remove) : 没有找到数据");
                            UnityEngine.Debug.Log($"数据:{GameHelper.Serialize(changed)}");
                            continue;
                        }

                        targetList.Remove(findData);
                    }

                    break;
                case UpdateType.Update:
                    foreach (T changed in updateData)
                    {
                        UnityEngine.Debug.Log($"<color=yellow>Data</color> : {data.Type} : {data.Code} : {changed._id}");
                        // Update keeps the entry's position by calling RemoveAt and Insert at the
                        // same index. An id that is not found is appended, exactly as Add would do
                        // for a new entry.
                        var findDataIndex = targetList.FindIndex(r => r._id == changed._id);
                        if (findDataIndex < 0)
                        {
                            UnityEngine.Debug.LogWarning("数据更新(Update) : 没有找到原数据");
                            UnityEngine.Debug.Log($"转为Add数据:{GameHelper.Serialize(changed)}");
                            targetList.Add(changed);
                        }
                        else
                        {
                            targetList.RemoveAt(findDataIndex);
                            targetList.Insert(findDataIndex, changed);
                        }
                    }

                    break;
                default:
                    // Any other UpdateType throws. The exception leaves UpdateData, so the
                    // remaining updates in that batch are not applied.
                    throw new ArgumentOutOfRangeException();
            }

            return updateData;
        }

        public static void AddQueue(HeroTrainingCheckCmd heroTrainingCheckCmd)
        {
        }

        /// <summary>
        /// One pool instance is shared by every caller through this public static field.
        /// </summary>
        public static TrainingCmdPool TrainingCmdPool=new TrainingCmdPool();

        /// <summary>
        /// The getter returns the average of the recorded samples, not the last one set. Each set
        /// appends a sample, drops the oldest once there are more than five, and stores the integer
        /// average. For example, samples 10, 20, 30, 40, 50 followed by setting 60 leave 20 to 60,
        /// whose average is 40. Integer division truncates, so samples 1 and 2 average to 1.
        /// </summary>
        public static long ServerTimeOffset
        {
            get => _serverTimeOffset;
            set
            {
                _offsets.Add(value);
                if (_offsets.Count > 5)
                {
                    _offsets.RemoveAt(0);
                }

                long sum = 0;
                for (int i = 0; i < _offsets.Count; i++)
                {
                    sum += _offsets[i];
                }

                _serverTimeOffset = sum / _offsets.Count;
            }
        }

        private static long _serverTimeOffset;
        /// <summary>
        /// This list holds the samples behind ServerTimeOffset; the setter keeps it at five entries
        /// at most.
        /// </summary>
        public static List<long> _offsets=new List<long>();

        /// <summary>
        /// The offset is added as ticks of 100 nanoseconds, so an offset of 10,000,000 puts
        /// ServerNow one second ahead of DateTime.UtcNow.
        /// </summary>
        public static DateTime ServerNow => DateTime.UtcNow.AddTicks(ServerTimeOffset);

        /// <summary>
        /// DayOfWeek counts Sunday as 0, so subtracting it from the date lands on Sunday 00:00 of
        /// the same week; a Wednesday goes back 3 days. Each entry in updateTimeInUtc is an offset
        /// from that Sunday, so 1 day 4 hours means Monday 04:00.
        /// </summary>
        public static DateTime GetNextWeeklyUpdateTime(DateTime utcNow, List<TimeSpan> updateTimeInUtc)
        {
            var localDate = utcNow.Date;
            // 从周日0点开始
            var weeklyStartTime = localDate - TimeSpan.FromDays((int)localDate.DayOfWeek);
            var next = GetNextCycleUpdateTime(TimeSpan.FromDays(7), weeklyStartTime, utcNow, updateTimeInUtc);
            return next;
        }

        /// <summary>
        /// The cycle starts at 00:00 of utcNow's date, so each entry is a time of day.
        /// </summary>
        public static DateTime GetNextDailyUpdateTime(DateTime utcNow, List<TimeSpan> updateTimeInUtc)
        {
            // 从0点开始
            var dailyStartTime = utcNow.Date;
            var next = GetNextCycleUpdateTime(TimeSpan.FromDays(1), dailyStartTime, utcNow, updateTimeInUtc);
            return next;
        }

        /// <summary>
        /// The first loop returns the first time in the current cycle that is later than serverNow;
        /// the second loop does the same for the next cycle. The first match in list order wins, so
        /// the list must be sorted ascending to get the earliest time. For example, with entries
        /// 04:00 and 16:00 and now 10:30, the result is today at 16:00; at 17:00 it is tomorrow at
        /// 04:00.
        /// </summary>
        private static DateTime GetNextCycleUpdateTime(TimeSpan cycle,
            DateTime cycleStartTime, DateTime serverNow, List<TimeSpan> updateTimeInUtc)
        {
            for (int i = 0; i < updateTimeInUtc.Count; i++)
            {
                var time = cycleStartTime + updateTimeInUtc[i];
                if (time > serverNow)
                {
                    return time;
                }
            }

            for (int i = 0; i < updateTimeInUtc.Count; i++)
            {
                var time = cycleStartTime + updateTimeInUtc[i] + cycle;
                if (time > serverNow)
                {
                    return time;
                }
            }

            // With non-negative offsets, this is reached only when the list is empty, because
            // every entry plus a full cycle then falls after serverNow.
            throw new Exception("角色更新时间数据有毒");
        }

        /// <summary>
        /// The cycle start is the same Sunday 00:00 that GetNextWeeklyUpdateTime uses.
        /// </summary>
        public static DateTime GetLastWeeklyUpdateTime(DateTime utcNow, List<TimeSpan> updateTimeInUtc)
        {
            var localDate = utcNow.Date;
            // 从周日0点开始
            var weeklyStartTime = localDate - TimeSpan.FromDays((int)localDate.DayOfWeek);
            var next = GetLastCycleUpdateTime(TimeSpan.FromDays(7), weeklyStartTime, utcNow, updateTimeInUtc);
            return next;
        }

        /// <summary>
        /// The cycle start is 00:00 of utcNow's date, as in GetNextDailyUpdateTime.
        /// </summary>
        public static DateTime GetLastDailyUpdateTime(DateTime utcNow, List<TimeSpan> updateTimeInUtc)
        {
            // 从0点开始
            var dailyStartTime = utcNow.Date;
            var next = GetLastCycleUpdateTime(TimeSpan.FromDays(1), dailyStartTime, utcNow, updateTimeInUtc);
            return next;
        }

        /// <summary>
        /// The method walks the previous cycle's times and then the current cycle's, keeping the
        /// latest one earlier than utcNow. It returns as soon as it meets a time at or after
        /// utcNow, so the list must be ascending. For example, with entries 04:00 and 16:00 and now
        /// 10:30, it returns today at 04:00; at 02:00 it returns yesterday at 16:00.
        /// </summary>
        private static DateTime GetLastCycleUpdateTime(TimeSpan cycle,
            DateTime cycleStartTime, DateTime utcNow, List<TimeSpan> updateTimeInUtc)
        {
            var lastUpdate = utcNow;
            for (int i = 0; i < updateTimeInUtc.Count; i++)
            {
                var time = cycleStartTime + updateTimeInUtc[i] - cycle; // 前一个weekly时间
                if (time < utcNow)
                {
                    lastUpdate = time;
                }
                else
                {
                    return lastUpdate;
                }
            }

            for (int i = 0; i < updateTimeInUtc.Count; i++)
            {
                var time = cycleStartTime + updateTimeInUtc[i];
                if (time < utcNow)
                {
                    lastUpdate = time;
                }
                else
                {
                    return lastUpdate;
                }
            }

            // This is reached when every time in both cycles is earlier than utcNow, and it
            // returns the last of them. With an empty list, nothing is visited, so the result is
            // utcNow itself.
            return lastUpdate;
        }
        
    }
}
