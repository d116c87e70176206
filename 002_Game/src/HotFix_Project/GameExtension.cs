/*
 * Adds two small helpers. The GameObject toggle calls SetActive only when the state differs and
 * reports whether it did. The dictionary lookup returns the default value instead of throwing when
 * the key is missing.
 */
using System.Collections.Generic;
using HotFix_Project.Network;
using ILRuntime.LitJson;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// 游戏扩展
    /// </summary>
    public static class GameExtension
    {
        public static bool SetActiveWhenNeeded(this GameObject go, bool targetState)
        {
            if (go.activeSelf != targetState)
            {
                go.SetActive(targetState);
                return true;
            }

            return false;
        }

        public static T2 SaftGet<T1, T2>(this Dictionary<T1, T2> dic, T1 key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }

            // This is null for reference types and 0 for numbers, so a missing key cannot be told
            // apart from a stored default.
            return default(T2);
        }
    }
}
