/*
 * Holds what an item slot needs to draw one item: display name, icon and frame sprite names, count
 * text, rarity and the source object.
 */
using HotFix_Project.Const;
using Game;
using Game.Model;
using UnityEngine.UI;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// 统一所有道具图标 信息结构
    /// </summary>
   public class ItemInfo
    {
        public string DisplayName;
        public string IconName;
        /// <summary>
        /// The converters leave this as an empty string when the count is below 2.
        /// </summary>
        public string DisplayCount;
        public string FrameIcon;
        public Rare Rare;
        /// <summary>
        /// 实例Data
        /// </summary>
        public object Data;
    }
}
