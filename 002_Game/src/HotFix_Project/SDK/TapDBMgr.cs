/*
 * Reports to TapDB analytics through a lazily created singleton. Init starts TapDB with the app id
 * and the server's channel id. It links GameMgr's resume and stop events to TapDB's session calls,
 * and it subscribes to the FinishLogin and PlayerLvup events so TapDB can report the user and
 * their level. Every reporting path returns early on platforms other than Android and iOS.
 */
using Game;
using Game.Model;
using UnityEngine;
namespace HotFix_Project.SDK
{
    public class TapDBMgr
    {
        private const string AppId = "YOUR_TAPDB_APP_ID";
        private static TapDBMgr _instance;

        public static TapDBMgr Instance => _instance ?? (_instance = new TapDBMgr());

        public void Init()
        {
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
            {
                Debug.Log("<color=orange>TapDBMgr 初始化未完成,不是安卓也不是ios平台-------!</color>");
                return;
            }
            Debug.Log("<color=orange>TapDBMgr 初始化开始-------!</color>");
            var channelName = GameGloble.GameServerSetting.ChannelId;
            TapDB.onStart(AppId, channelName, "", true);
            // Each Init call adds these handlers again, so Init should run once.
            GameMgr.Instance.OnResume += OnResume;
            GameMgr.Instance.OnStop += OnStop;
            EventManager.AddEvent("FinishLogin",FinishLogin);
            EventManager.AddEvent("PlayerLvup",PlayerLvup);
           
            Debug.Log("<color=orange>TapDBMgr 初始化完毕-------!</color>");
        }

        private void PlayerLvup(MyEventInfo arg0)
        {
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
            {
                return;
            }
            // The event's ArgInt is passed to TapDB as the level.
            TapDB.setLevel(arg0.ArgInt);
        }

        private void FinishLogin(MyEventInfo arg0)
        {
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
            {
                return;
            }
            //测试版本，不判断账户逻辑，直接为成年人账户
            var uId = GameGloble.Role.UserID.ToString();//用户唯一标识（不超过64个字符）
            var type = TGTUserType.TGTTypeRegistered;//用户类型
            var sex = TGTUserSex.TGTSexUnknown;
            var age = 18;//用户年龄（注意是整数类型）
            var nick = GameGloble.Role.NickName;//用户昵称（不超过128个字符）
            // Reads GameGloble.Role, so the FinishLogin event must follow setting the role.
            TapDB.setUser(uId, type, sex, age, nick);
        }

        private void OnResume()
        {
            TapDB.onResume();
        }

        private void OnStop()
        {
            TapDB.onStop();
        }

        /// <summary>
        /// A direct alternative to the PlayerLvup event, with the same platform gate.
        /// </summary>
        public void MarkUserLv(int lv)
        {
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
                return;
            TapDB.setLevel(lv);
        }

        public void MarkUserAccount(string uid,string nick)
        {
            if (!GameMgr.Instance.IsAndoid && !GameMgr.Instance.IsIos)
                return;
            // Sends age 0 here, while the FinishLogin handler sends 18.
            TapDB.setUser(uid, TGTUserType.TGTTypeRegistered, TGTUserSex.TGTSexUnknown, 0, nick);
        }
    }
}
