/*
 * Serializable game server settings: keys, server and resource addresses, a fast-mode flag and
 * channel ids. NetworkConfig joins ResourcesServerAddress and ResourcesKey into the download URL.
 */
using System;
using UnityEngine;

namespace Game
{
    [Serializable]
    public class GameServerSetting
    {
        public string Key;
        public string ServerAddress;
        public string ResourcesServerAddress;
        public string ResourcesKey;
        public bool FastMode;
        public string ChannelId;
        public string ChannelAdId;
    }
}
