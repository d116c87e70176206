/*
 * Logs in either by device id or by username plus a hashed key. On success it marks GameGloble as
 * logged in and stores the returned Role before calling the caller's callback, while failures go
 * straight to onFail.
 */
using System;
using Game;
using Game.Enum;
using Game.Model;
using Game.Request;
using GameWebApi.Core;

namespace HotFix_Project.Network.Cmd
{
    public class LoginCmd : CmdBase<LoginRequest, Role>
    {
        protected override RequestCode Code => RequestCode.Login;
        public void LoginDeviceId(string deviceId, Action<Role> onSucceed, Action<ServerRespone> onFail)
        {
            var request = new LoginRequest() {LoginType = LoginType.DeviceId, Key1 = deviceId};
            Send(request,role =>
            {
                GameGloble.IsLogin = true;
                GameGloble.Role = role;
                onSucceed(role);
            },onFail);
        }
        
        public void LoginUserName(string username, string loginKey, Action<Role> onSucceed, Action<ServerRespone> onFail)
        {
            var request = new LoginRequest() {LoginType = LoginType.UserName, Key1 = username, Key2 = loginKey};
            Send(request,role =>
            {
                GameGloble.IsLogin = true;
                GameGloble.Role = role;
                onSucceed(role);
            },onFail);
        }

        /// <summary>
        /// Builds the login key by joining the username and password with fixed text and hashing
        /// the result, so the same inputs always give the same key.
        /// </summary>
        public static string GetLoginKey(string userName, string password)
        {
            return GetMD5($"xxxx{userName}--_{password}");
        }

        private static string GetMD5(string msg)
        {
            var resultbuilder = new System.Text.StringBuilder();
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] source = System.Text.Encoding.UTF8.GetBytes(msg);
                byte[] result = md5.ComputeHash(source);
                // Each of the MD5 hash's 16 bytes becomes two lowercase hex digits, giving a
                // 32-character string.
                foreach (var item in result)
                {
                    resultbuilder.Append(item.ToString("x2"));
                }
            }
            return resultbuilder.ToString();
        }

    }
}
