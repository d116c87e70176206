/*
 * Runs the client start-up once the hot-fix assembly is loaded: reads server settings, loads game
 * data, builds caches from it, checks the data, syncs UI config from the treasure shop configs,
 * then initializes the TapDB and TGSDK managers. Both managers return early on platforms other
 * than Android and iOS. The remaining static methods are debug helpers: a device-id login that
 * also fetches announcements, and a test of the notification centre.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Game;
using Game.Model;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model;
using HotFix_Project.Network;
using HotFix_Project.SDK;
using Together;

namespace HotFix_Project
{
    public class HotFixMgr
    {
        private static bool _updatingFreeCheck;
        public const string Versions = "1.0.2";
        /// <summary>
        /// The steps run in sequence. GenerateCacheData is handed GameGloble.Data as it stands
        /// after LoadData returns, and RunCheck follows the caching.
        /// </summary>
        public static void GameStart()
        {
            Debug.Log($"成功加载Dll=>: 版本:{Versions}");
            GameGloble.GetGameServerSetting();
            GameGloble.LoadData();
            GameGloble.GenerateCacheData(GameGloble.Data);
            CheckDataValidity.RunCheck();
            Const.UIConst.SyncConfig(GameGloble.TreasureShopConfigs);
            // TapDBMgr.Init reads GameGloble.GameServerSetting.ChannelId, and TGSDKMgr.Init reads
            // it on Android, so both come after GetGameServerSetting.
            HotFix_Project.SDK.TapDBMgr.Instance.Init();
            HotFix_Project.SDK.TGSDKMgr.Instance.Init();
        }

        public  static void DebugClear()
        {
            GameGloble.Role = null;
        }

        public static void DebugLogin(Action onSucceed)
        {
            // onSucceed is handed only to the device-id login, so it is not invoked when this
            // check fails.
            if (NetMgr.CurrentRoleId == "00000000-0000-0000-0000-000000000000")
            {
                NetMgr.LoginDeviceId(onSucceed,(code,msg)=>
                {
                    Debug.LogError($"调试模式登录失败 : {code}:{msg}");
                });
            }
            // The announcement request is sent whether or not the login branch ran.
            NetMgr.GetAnnouncementCmd.Send(list =>
            {
                GameGloble.Announcements = list;
            });
        }
        public static void NotificationTest()
        {
            GameMgr.NotificationCentre.AddObserver(GameMgr.Instance, "Send", () =>
            {
                Debug.Log("On Post Empty");
            });
            // The cast selects the AddObserver overload whose callback receives the Notification.
            // Both observers are registered under "Send", so the post below reaches both.
            GameMgr.NotificationCentre.AddObserver(GameMgr.Instance, "Send", (Action<Notification>)(noti =>
            {
                Debug.Log("On Post");
                Debug.Log(noti.Sender.name);
                foreach (var o in noti.data.Keys)
                {
                    var v = noti.data[o];
                    Debug.Log($"{o} -> {v}");
                }
            }));
            GameMgr.NotificationCentre.PostNotification(GameMgr.Instance, "Send",
                new System.Collections.Hashtable
                {
                    [1] = 2,
                    [2] = "str",
                    ["str"] = 3f
                });
        }
    }
}
