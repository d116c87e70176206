/// Generate By Tabtoy V2.8.21.1
/// Version: 0.0.0.0
using System;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using Game;
using Game.Model;
using Game.Enum;

namespace tabtoy
{
    /// <summary>
    /// 日志等级
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// 调试
        /// </summary>
        Debug = 0,
        /// <summary>
        /// 信息
        /// </summary>
        Info = 1,
        /// <summary>
        /// 警告
        /// </summary>
        Warnning = 2,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 3,
    }

}
