/*
 * Turns a Role loaded from the server into usable objects by decoding its JSON string fields into
 * typed fields. It also adds queries for timers, castle rewards, owned items, task state and the
 * queued chest. Initial runs the field updates in one pass. The shared Update helper replaces a
 * field from its Json string, keeps the old value when the string is empty, and never leaves the
 * field null. The timer helpers compare NetMgr.ServerNow with a stored time and a GameGloble.Const
 * interval, and clamp the result at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using HotFix_Project.Network;
using ILRuntime.LitJson;
using Game.Model;
using UnityEngine;

namespace HotFix_Project
{

    public static class ModelExtension
    {
        /// <summary>
        /// 得到Json,到对象映射
        /// 特殊处理一下逻辑
        /// </summary>
        public static void Initial(this Role role)
        {
            //init Role
            role.UpdateMail();
            // Castle and the fields after it go through the shared Update helper. Mail, heroes and
            // friends decode their own nested JSON in place.
            role.UpdateCastle();
            role.UpdateChest();
            role.UpdateStoneEquip();
            role.UpdateWinBossCount();
            role.UpdateHeros();
            role.UpdateTask();
            role.UpdateActivity();
            role.UpdateShopItem();
            role.UpdateShopArenaItem();
            role.UpdateTrainingQueue();
            UpdateFriend(role);
            role.UpdateKVS();
            role.UpdateQueueChest();
            role.UpdateGetCommonTitle();
        }

        public static void UpdateGetCommonTitle(this Role role)
        {
            role.GetCommonTitle = Update(role.GetCommonTitle, role.GetCommonTitleJson);
        }

        public static void UpdateQueueChest(this Role role)
        {
            role.QueueChest = Update(role.QueueChest, role.QueueChestJson);
        }

        private static void UpdateFriend(Role role)
        {
            // A missing friend list becomes empty so later code can iterate it. An existing list
            // has each friend's GiftListJson decoded.
            if (role.Friends == null)
            {
                role.Friends = new List<Friend>();
            }
            else
            {
                Debug.Log("UpdateFriend : " + role.Friends.Count);
                foreach (var friend in role.Friends)
                {
                    friend.ApplyChange();
                }
            }
        }

        public static void ApplyChange(this Friend friend)
        {
            // Overwrites GiftList on every call; an empty or "null" GiftListJson sets it to null.
            friend.GiftList = GameHelper.Deserialize<List<AnyItem>>(friend.GiftListJson);
        }

        public static void UpdateTrainingQueue(this Role role)
        {
            role.TrainingQueue = Update(role.TrainingQueue, role.TrainingQueueJson);
        }

        public static void UpdateShopItem(this Role role)
        {
            role.ShopItems = Update(role.ShopItems, role.ShopItemJson);
        }

        public static void UpdateShopArenaItem(this Role role)
        {
            role.ShopArenaItems = Update(role.ShopArenaItems, role.ShopArenaItemJson);
        }

        public static void UpdateActivity(this Role role)
        {
            role.ActivityState = Update(role.ActivityState, role.ActivityStateJson);
        }

        public static void UpdateTask(this Role role)
        {
            role.Tasks = Update(role.Tasks, role.TasksJson);
        }

        public static void UpdateMail(this Role role)
        {
            // The Mail and Hero lists are never replaced here, so a null list stays null.
            if (role.Mail == null)
                return;
            foreach (var mail in role.Mail)
            {
                mail.ApplyChange();
            }
        }

        public static void ApplyChange(this Mail mail)
        {
            Debug.Log("Mail : " + mail.RewardsJson);
            // An empty RewardsJson leaves Rewards as it was, unlike the friend gift list, which is
            // reset to null.
            if (string.IsNullOrEmpty(mail.RewardsJson))
                return;
            var rewardids = GameHelper.Deserialize<List<AnyItem>>(mail.RewardsJson);
            mail.Rewards = rewardids;
        }

        public static void UpdateHeros(this Role role)
        {
            if (role.Hero == null)
                return;
            foreach (var hero in role.Hero)
            {
                hero.ApplyChange();
            }
        }

        public static void UpdateWinBossCount(this Role role)
        {
            role.WinBossCount = Update(role.WinBossCount, role.WinBossCountJson);
        }

        public static void UpdateStoneEquip(this Role role)
        {
            role.StoneEquip = Update(role.StoneEquip, role.StoneEquipJson);
            // Stone counts are keyed by rarity index written as a string, so N rarities use the
            // keys "0" to "N-1".
            var rare = Enums.AllRares.Count;
            // This runs only when the key count differs from the rarity count. Missing keys get 0
            // and existing keys are kept. With 4 rarities, stored {"0":5,"2":1} ends as
            // {"0":5,"1":0,"2":1,"3":0}.
            if (role.StoneEquip.Count != rare)
            {
                Debug.LogWarning("UpdateStoneEquip数据保护启动");
                for (var i = 0; i < rare; i++)
                {
                    var key = i.ToString();
                    if (!role.StoneEquip.ContainsKey(key))
                    {
                        role.StoneEquip[key] = 0;
                    }
                }
            }
        }

        public static void UpdateChest(this Role role)
        {
            role.Chest = Update(role.Chest, role.ChestJson);
        }

        public static void UpdateCastle(this Role role)
        {
            role.Castle = Update(role.Castle, role.CastleJson);
        }

        public static void UpdateKVS(this Role role)
        {
            role.KVS = Update(role.KVS, role.KVSJson);
        }

        // 扩展方法
        public static int FreeChestCount(this Role role)
        {
            // QueueChest is not null after UpdateQueueChest, because Update fills in an empty
            // list.
            return role.QueueChest.FindAll(r =>
                r.IsFreeChest()).Count;
        }

        public static double FreeChestLastTimeInSecond(this Role role)
        {
            // Remaining time is the interval minus the time since the last refresh, clamped at 0.
            // With a 4-hour interval and 3 hours gone, the result is 3600 seconds.
            var time = (GameGloble.Const.FreeChestUpdateInterval -
                        (NetMgr.ServerNow - role.FreeChestUpdateTime)).TotalSeconds;
            return time > 0 ? time : 0;
        }

        public static double ShopLastTimeInSecond(this Role role)
        {
            var time = (GameGloble.Const.ShopUpdateInterval -
                        (NetMgr.ServerNow - role.ShopUpdateTime)).TotalSeconds;
            return time > 0 ? time : 0;
        }

        public static double ShopArenaLastTimeInSecond(this Role role)
        {
            // The arena shop reuses ShopUpdateInterval but counts from its own
            // ShopArenaUpdateTime.
            var time = (GameGloble.Const.ShopUpdateInterval -
                        (NetMgr.ServerNow - role.ShopArenaUpdateTime)).TotalSeconds;
            return time > 0 ? time : 0;
        }

        public static double CastleRewardRemaindTimeInSecond(this Role role)
        {
            //定时器没有刷，可能会误差 1秒
            var time = (GameGloble.Const.CastleGainTime -
                        (NetMgr.ServerNow - role.LastCastleGainTime)).TotalSeconds;
            return time > 0 ? time : 0;
        }

        public static int CastleRewardGainTimes(this Role role)
        {
            //定时器没有刷，可能会误差 1秒
            var gainTime = (int)(NetMgr.ServerNow - role.LastCastleGainTime).TotalSeconds /
                           (int)GameGloble.Const.CastleGainTime.TotalSeconds;
            // A server time earlier than LastCastleGainTime gives a negative quotient, which is
            // clamped to 0.
            return gainTime > 0 ? gainTime : 0;
        }

        public static double PowerLastTimeInSecond(this Role role)
        {
            var time = (GameGloble.Const.PowerUpdateInterval -
                        (NetMgr.ServerNow - role.PowerUpdateTime)).TotalSeconds;
            return time > 0 ? time : 0;
        }

        public static double FatigueLastTimeInSecond(this Role role)
        {
            var time = (GameGloble.Const.FatigueUpdateInterval -
                        (NetMgr.ServerNow - role.FatigueUpdateTime)).TotalSeconds;
            return time > 0 ? time : 0;
        }

        private static T Update<T>(T target, string json) where T : new()
        {
            // An empty json keeps the current value. A non-empty one replaces it, and "null"
            // decodes to default.
            if (!string.IsNullOrEmpty(json))
            {
                target = GameHelper.Deserialize<T>(json);
            }

            // Any null left at this point, whether from the caller or from "null", becomes a new
            // T.
            if (target == null)
                target = new T();
            return target;
        }

        //社区奖励相关
        public static void CastleReward(this Role role, out int coin, out int food, out int wood, out int bone,
            out int soul)
        {
            // Totals start at zero, so an early return still leaves valid out values.
            coin = 0;
            food = 0;
            wood = 0;
            bone = 0;
            soul = 0;
            //得到领取倍数
            var times = role.CastleRewardGainTimes();
            // Each castle adds its level's resources multiplied by the number of gain periods that
            // have passed; with zero periods, every total stays 0.
            foreach (var castleData in role.Castle)
            {
                // The first castle at level 0 or below ends the loop, so castles after it are not
                // counted even if they have levels.
                if (castleData.Lv <= 0)
                {
                    //有一个为0就退出循环
                    return;
                }

                // Config rows are matched on both level and race; a castle with no matching row
                // adds nothing.
                var castleConfig = GameGloble.CastleConfigs.Find(r =>
                    castleData.Lv == r.Lv && r.Race == castleData.Race);
                if (castleConfig != null)
                {
                    coin += castleConfig.Coin * times;
                    food += castleConfig.Food * times;
                    wood += castleConfig.Wood * times;
                    bone += castleConfig.Bone * times;
                    soul += castleConfig.Soul * times;
                }
            }
        }

        //服务器的字段会发生变化
        public static void ApplyChange(this HeroData data)
        {
            // The slots are cleared before decoding, so a slot missing from the new JSON does not
            // keep its old value.
            data.Rune1 = null;
            data.Rune2 = null;
            // RunesJson is an object keyed by slot index: "0" fills Rune1, "1" fills Rune2, and
            // any other key is ignored. EquipsJson follows the same rule.
            var runes = GameHelper.Deserialize<Dictionary<string, RuneData>>(data.RunesJson);
            if (runes != null)
            {
                if (runes.ContainsKey("0"))
                    data.Rune1 = runes["0"];
                if (runes.ContainsKey("1"))
                    data.Rune2 = runes["1"];
            }

            data.Equip1 = null;
            data.Equip2 = null;
            var equips = GameHelper.Deserialize<Dictionary<string, EquipData>>(data.EquipsJson);
            if (equips != null)
            {
                if (equips.ContainsKey("0"))
                    data.Equip1 = equips["0"];
                if (equips.ContainsKey("1"))
                    data.Equip2 = equips["1"];
            }
        }

        /// <summary>
        /// 得到英雄相关数据
        /// </summary>
        public static HeroData TryGetHero(this Role role, string guid)
        {
            // The null-conditional calls make a null role or hero list return null, which is
            // logged the same way as a missing id.
            var hero = role?.Hero?.Find(r => r._id == guid);
            if (hero == null)
            {
                Debug.LogWarning(string.Format("不能找到ID为{0}的Hero", guid));
            }

            return hero;
        }

        //寻找铭文
        public static RuneData TryGetRune(this Role role, string guid)
        {
            var rune = role?.Rune?.Find(r => r._id == guid);
            if (rune == null)
            {
                Debug.LogWarning(string.Format("不能找到ID为{0}的Rune", guid));
            }

            return rune;
        }

        public static EquipData TryGetEquip(this Role role, string guid)
        {
            var equip = role?.Equip?.Find(r => r._id == guid);
            if (equip == null)
            {
                Debug.LogWarning(string.Format("不能找到ID为{0}的Equip", guid));
            }

            return equip;
        }

        public static RewardState State(this Task task)
        {
            // A null task counts as Running. Getted is tested before progress, so a claimed task
            // never reports CanGetted.
            if (task == null)
            {
                return RewardState.Running;
            }

            if (task.RewardGetted)
            {
                return RewardState.Getted;
            }

            if (task.Target <= task.Current)
            {
                return RewardState.CanGetted;
            }

            return RewardState.Running;
        }

        /// <summary>
        /// States of a chest in the unlock queue, as worked out by GetQueueChestState.
        /// </summary>
        public enum QueueChestState
        {
            NoChest,
            CanChose,
            OtherUnlocking,
            IamUnlocking,
            CanUnlock,
        }

        public static QueueChestState GetQueueChestState(this Role role, string chestName)
        {
            // Checks run in this order: chest not owned, config present, no chest being unlocked,
            // another chest unlocking, and finally this chest's timer.
            if (role.GetQueueChest(chestName) == null)
            {
                return QueueChestState.NoChest;
            }

            var define =
                GameGloble.TreasureFreeConfigs.Find(r => r.GuidId == chestName);
            // A chest missing from the free treasure config may be a role-level reward. In that
            // case a TreasureFreeDefine is built with the reward's GuidId and CostDiamond 0, and
            // it is only tested for null below.
            if (define == null)
            {
                var roleLevel =
                    GameGloble.Data.RoleLevelRewards.Find(r => r.GuidId == chestName);
                if (roleLevel != null)
                {
                    //假的
                    define = new TreasureFreeDefine()
                    {
                        CostDiamond = 0,
                        GuidId = roleLevel.GuidId
                    };
                }
            }

            if (define == null)
            {
                // An owned chest with no config in either table throws instead of returning a
                // state.
                throw new Exception("没有找到相应的宝箱配置:" + chestName);
            }
            else
            {
                if (string.IsNullOrEmpty(role.CurrentQueueChest))
                {
                    return QueueChestState.CanChose;
                }
                else
                {
                    if (role.CurrentQueueChest != chestName)
                    {
                        return QueueChestState.OtherUnlocking;
                    }
                    else
                    {
                        // Once server time passes QueueChestEndTime, the current chest can be
                        // opened; until then it is still unlocking.
                        if (NetMgr.ServerNow > role.QueueChestEndTime)
                        {
                            return QueueChestState.CanUnlock;
                        }
                        else
                        {
                            return QueueChestState.IamUnlocking;
                        }
                    }
                }
            }
        }

        public static QueueChest GetQueueChest(this Role role, string chestName)
        {
            // Returns null when no queued chest has this Id, so callers use ?. the way
            // GetQueueChestCount does.
            return role.QueueChest.Find(r => r.Id == chestName);
        }

        public static QueueChest GetCurrentQueueChest(this Role role)
        {
            return role.GetQueueChest(role.CurrentQueueChest);
        }

        public static int GetQueueChestCount(this Role role, string chestName)
        {
            // A chest that is not queued counts as 0.
            return role.GetQueueChest(chestName)?.Count ?? 0;
        }

        public static double CurrentQueueChestLastTime(this Role role)
        {
            // Seconds left until QueueChestEndTime, clamped to 0 once that time has passed.
            var time = (role.QueueChestEndTime -
                        NetMgr.ServerNow).TotalSeconds;
            return time > 0 ? time : 0;
        }
    }
}
