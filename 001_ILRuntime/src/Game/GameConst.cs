/*
 * Supplies game-wide settings parsed from a GameServerSetting JSON config. In the editor the file
 * is reread and parsed on every access, so edits apply at once. In a build it is loaded once from
 * Resources, cached, and its Key is logged.
 */
using System.IO;
using ILRuntime.LitJson;
using UnityEngine;

namespace Game {
    public static class  GameConst {
        private static GameServerSetting _gameServerSetting;

        public static GameServerSetting GameServerSetting {
            get {
                if (Application.isEditor) {
                    string res = File.ReadAllText("Assets/Resources/Configs/GameServerSetting.json");
                    return JsonMapper.ToObject<GameServerSetting>(res);
                } else {
                    if (_gameServerSetting == null) {
                        TextAsset txt = Resources.Load<TextAsset>("Configs/GameServerSetting");
                        _gameServerSetting = JsonMapper.ToObject<GameServerSetting>(txt.text);
                        Debug.LogWarning("Server : " + _gameServerSetting.Key);
                    }
                    return _gameServerSetting;
                }
            }
        }

        public static bool DebugMode = false;

        /// <summary>
        /// Reads through GameServerSetting, so in the editor every FastMode check parses the file
        /// again.
        /// </summary>
        public static bool FastMode
        {
            get { return GameServerSetting.FastMode; }
        }

        public static string CheckKey
        {
            get { return string.Empty; }
        }
    }
}
