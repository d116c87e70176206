/*
 * Plain data holder pairing a name and WinTreasureType with two string ids.
 */
using Game;
using Game.Model;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class WinTreasuerInfo
    {
        public string Name;
        public WinTreasureType Type;
        public string TargetTitleId;
        public string TreasuerId;
    }
}
