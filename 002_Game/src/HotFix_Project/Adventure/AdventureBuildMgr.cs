/*
 * Wraps one building on an adventure map blank. The constructor registers the instance in
 * AdventureViewMgr's MapAdventureBaseMgrs under its blank info and only then looks up the building
 * config by image name, so a building with no matching config is still registered. For the
 * victory-point building it moves the scene's win tip onto that blank and shows it. TriggerBuild
 * hands the instance to AdventureBuildAction, and UpdateState hands it to the view manager.
 */
using System;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.GameViewMgr;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI.Extensions;
using Random = UnityEngine.Random;

namespace HotFix_Project.Adventure
{
    public class AdventureBuildMgr : AdventureBaseMgr
    {
        public bool HasVisit = false;
        public MapBuildingDefine Config;
        public MapBuilding MapBlankConfig;
        public AdventureBlankInfo AdventureBlankInfo;

        public AdventureBuildMgr(AdventureBlankInfo blankInfo)
        {
            AdventureBlankInfo = blankInfo;
            MapDataBase = AdventureBlankInfo.ConfigMapBuild;
            AdventureViewMgr.Instance.MapAdventureBaseMgrs.Add(blankInfo, this);
            var buildName = blankInfo.ConfigMapBuild.ImageName;
            var config =
                GameGloble.MapBuildingConfigs.FirstOrDefault(
                    (MapBuildingDefine p) => p.ResName == buildName);
            // With no matching config this returns early, leaving Config, MapBlankConfig and
            // PosX/PosY unset; TriggerBuild then returns false.
            if (config == null)
                return;

            Config = config;
            MapBlankConfig = blankInfo.ConfigMapBuild;
            PosX = MapBlankConfig.X;
            PosY = MapBlankConfig.Y;
            //胜利点建筑特殊处理
            if (buildName == ("胜利点"))
            {
                // PosX/PosY must be set before this line, because GetBlank uses them to find the
                // blank whose world position the win tip takes.
                var pos = AdventureSceneMgr.Instance.GetBlank(PosX, PosY).transform.position;
                AdventureSceneMgr.Instance.ObjWinTip.transform.position = pos;
                AdventureSceneMgr.Instance.ObjWinTip.SetActiveWhenNeeded(true);
            }
        }

        /// <summary>
        /// Returns false without showing anything when the constructor found no config, and true
        /// once the action has been triggered.
        /// </summary>
        public bool TriggerBuild()
        {
            if (Config == null)
                return false;

            //界面显示
            AdventureBuildAction.Instance.TriggerAction(this);

            return true;
        }

        public void UpdateState()
        {
            AdventureViewMgr.Instance.UpdateBuidInfo(this);
        }
    }
}
