/*
 * Holds hard-coded version strings and compares the game version with the installed app's version,
 * to choose between a forced package update and a code and resource update check. CheckVersion
 * also writes all three versions to the login screen label when the login manager exists.
 * GoUpdateGame opens the package download link on Android or in the editor, then quits.
 */
using UnityEngine;
using HotFix_Project;

namespace HotFix_Project
{
    /// <summary> 更新版本配置参数 /// </summary>
    public class GameVersion
    {
        /// <summary> 安卓安装包路径 /// </summary>
        public static string CurrentPackageUrlAndroid()
        {
            return "http://downloads.example/download";
        }
        /// <summary> 游戏版本号 /// </summary>
        public static string Versions()
        {
            return "0.0.1";
        }
        /// <summary> 游戏代码版本号 /// </summary>
        public static string CodeVersions()
        {
            return "c0";
        }
        /// <summary> 游戏资源版本号 /// </summary>
        public static string ResVersions()
        {
            return VersionHelper.ResVersion;
        }

        /// <summary> /// 检测版本是否一致 /// </summary>
        /// 返回false为强制更新、需要更新游戏安装包
        /// 返回true为检测更新代码资源
        public static bool CheckVersion()
        {
            if (LoginMgr.Instance != null)
                LoginMgr.Instance.DesVersion.text = string.Format("游戏版本:{0}{1}\n资源版本:{2}", Versions(), CodeVersions(), ResVersions());

            // This is an exact string match, not an ordering, so "0.0.1" against "0.0.2" returns
            // false and forces a reinstall.
            if (Versions().Equals(Application.version))
                return true;
            else
                return false;
        }
        /// 获取游戏更新公告
        public static string GetUpdateGameInfo()
        {
            string strUpdateGameText2 = string.Format("当前版本:{0}\n最新版本:{1}\n\n", Application.version, Versions()) +
                "1. 修正部分游戏Bug\n" +
                "2. 增加更新系统";
            return strUpdateGameText2;
        }
        /// 跳转到应用市场下载游戏
        public static void GoUpdateGame()
        {
            if (Application.platform == RuntimePlatform.Android || Application.isEditor)
                Application.OpenURL(CurrentPackageUrlAndroid());
            // Quit runs on every platform, including those where no link was opened.
            Application.Quit();
        }
    }
}
