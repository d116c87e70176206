/*
 * Holds the network and file locations. The last-used debug login values persist in PlayerPrefs,
 * the server URLs come from GameConst.GameServerSetting on every access, and the local folders for
 * downloaded resources and asset bundles are chosen per platform. The debug values are written to
 * disk as soon as they are set. The download path has a fallback for any platform. The asset
 * bundle paths cover only the editor, iOS and Android and throw elsewhere.
 */
using System.IO;
using UnityEngine;

namespace Game
{
    public class NetworkConfig
    {
        public static string VersionsFileName = "GameVersions.txt";

        private static bool LoadedDevRes;
        private static string DevResult = string.Empty;
        /// <summary>
        /// 上一次连接的debugnum
        /// </summary>
        public static string DebugNum
        {
            // Keys are prefixed with the process working directory, so each directory the game
            // runs from keeps its own last debug values. A key never set reads back as an empty
            // string.
            get =>
                PlayerPrefs.GetString(Directory.GetCurrentDirectory() + ".LastDebugNum");

            set
            {
                PlayerPrefs.SetString(Directory.GetCurrentDirectory() + ".LastDebugNum", value);
                // Saved at once instead of waiting for a normal quit, so the value is on disk even
                // if the app is killed.
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// 上一次连接的账号
        /// </summary>
        public static string DebugAccount
        {
            get { return PlayerPrefs.GetString(Directory.GetCurrentDirectory() + ".LastDebugAccount"); }
            set
            {
                PlayerPrefs.SetString(Directory.GetCurrentDirectory() + ".LastDebugAccount", value);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// 上一次连接的密码
        /// </summary>
        public static string DebugPassedWord
        {
            get { return PlayerPrefs.GetString(Directory.GetCurrentDirectory() + ".LastPassedWord"); }
            set
            {
                PlayerPrefs.SetString(Directory.GetCurrentDirectory() + ".LastPassedWord", value);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// 上传svn路径
        /// </summary>
        public static string UploadSvnPath => "../BattleChessVersion";

        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string ServerUrl => GameConst.GameServerSetting.ServerAddress;

        /// <summary>
        /// 资源下载服务器地址
        /// </summary>
        public static string DownloadServerUrl => GameConst.GameServerSetting.ResourcesServerAddress + GameConst.GameServerSetting.ResourcesKey;

        /// <summary>
        /// 上传本地游戏缓存数据
        /// </summary>
        public static string UploadPath => "UploadData";

        /// <summary>
        /// 资源文件下载本地保存地址 
        /// </summary>
        public static string DownloadPath
        {
            get
            {
                // In the editor the path stays relative to the working directory and gets one
                // folder per ResourcesKey, so different resource keys keep separate caches.
                if (Application.isEditor)
                {
                    return Path.Combine("DownloadData", GameConst.GameServerSetting.ResourcesKey);
                }
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    return Path.Combine(Application.persistentDataPath, "DownloadData");
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    return Path.Combine(Application.persistentDataPath, "DownloadData");
                }
                // Any other player platform falls back to a folder relative to the working
                // directory.
                return "DownloadData";
            }
        }

        public static string AssetbundleDataPath
        {
            get
            {
                if (Application.isEditor)
                {
                    // Absolute in the editor, unlike DownloadPath, but it names the same folder
                    // that the relative editor DownloadPath resolves to.
                    var result = Path.Combine(Directory.GetCurrentDirectory(), "DownloadData", GameConst.GameServerSetting.ResourcesKey);
                    return result;
                }
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    return Path.Combine(Application.persistentDataPath, "DownloadData");
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    return Path.Combine(Application.persistentDataPath, "DownloadData");
                }
                // Platforms other than the editor, iOS and Android have no asset bundle location
                // and throw.
                throw new System.Exception("当前平台没有配置路径");
            }
        }

        /// <summary>
        /// Each supported branch joins abName onto AssetbundleDataPath. For example, abName "ui" on
        /// Android gives persistentDataPath/DownloadData/ui. Other platforms throw here as well.
        /// </summary>
        public static string Assetbundle_LoadFromFileAsync_Path(string abName)
        {
            if (Application.isEditor)
            {
                var result = Path.Combine(AssetbundleDataPath, abName);
                return result;
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                var result = Path.Combine(AssetbundleDataPath, abName);
                return result;
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                var result = Path.Combine(AssetbundleDataPath, abName);
                return result;
            }
            throw new System.Exception("当前平台没有配置路径");
        }

        /// <summary>
        /// 用于验证程序版本和最小资源版本
        /// </summary>
        public static string ClientVersionFile => "Versions.txt";
    }
}
