/*
 * Sets up one NPC on the adventure map and runs its event. The constructor looks up the NPC's hero
 * config by image id; if that is missing it logs and stops, leaving the map config unset.
 * Otherwise it links the main-story definition named by the NPC's task event and adds an event
 * record for that event's GuidId to the shared map event store. TriggerEvent turns the NPC and
 * role to face each other and hands the event to AdventureEventMgrcs. The activation checks read
 * the event's ActiavtId list, and visibility follows the fog of war with no removal or activation
 * gating.
 */
namespace HotFix_Project.Adventure
{
    using System.Collections.Generic;
    using System.Linq;
    using Game.Model;
    using HotFix_Project.GameViewMgr;
    using HotFix_Project.Model.Middle;
    using ILRuntime.LitJson;
    using UnityEngine;

    /// <summary>
    /// 管理Npc
    /// </summary>
    public class AdventureNpcMgr : AdventureBaseMgr
    {
        public HeroDefine Config;

        public MapNpc MapBlankConfig;

        public MapEventStoryDefine MapEventStoryDefine;

        /// <summary>
        /// 地图上的节点
        /// </summary>
        public AdventureBlankInfo AdventureBlankInfo;

        [JsonIgnore]
        public AdventureMonster AdventureMonster;

        public AdventureNpcMgr(AdventureBlankInfo blankInfo)
        {
            //初始化为没有
            this.MapEventStoryDefine = null;

            // Registers before the config checks, so an NPC whose config is missing is still in
            // the view manager's map.
            AdventureViewMgr.Instance.MapAdventureBaseMgrs.Add(blankInfo, this);
            this.AdventureBlankInfo = blankInfo;

            var imageId = blankInfo.ConfigMapNpc.ImageId;
            if (!Game.GameGloble.MapHeroConfigs.ContainsKey(imageId))
            {
                Debug.LogError($"找不到npc配置:{imageId}");
                return;
            }

            Config = Game.GameGloble.MapHeroConfigs[imageId];

            this.MapBlankConfig = blankInfo.ConfigMapNpc;
            this.MapDataBase = this.MapBlankConfig;
            PosX = MapBlankConfig.X;
            PosY = MapBlankConfig.Y;

            if (blankInfo.ConfigMapNpc.MapTaskEvent != null && !string.IsNullOrEmpty(blankInfo.ConfigMapNpc.MapTaskEvent.StoryId))
            {
                //这里记录npc的对话
                var id = blankInfo.ConfigMapNpc.MapTaskEvent.GuidId;
                var storyId = blankInfo.ConfigMapNpc.MapTaskEvent.StoryId;
                // Stays null when no story matches, which makes CheckIsMainStory false; the event
                // record is added either way.
                this.MapEventStoryDefine = Game.GameGloble.MapEventStoryConfigs.FirstOrDefault(p => p.GuidId == storyId);
                if (this.MapEventStoryDefine == null)
                {
                    Debug.LogError($"找不到对应的主线剧情:{storyId}");
                }

                var list = AdventureViewMgr.Instance.AdMapEventInfo.MapEventStoreData;
                // A record keyed by the task event's GuidId, not the story id, is added each time
                // an NPC with a story is built.
                var data = new AdMapEventData(id);
                list.Add(data);
            }
            else
            {
                Debug.LogError($"有Npc没有配置事件:{blankInfo.ConfigMapNpc.ImageId}");
            }
        }

        public void SetState(bool active)
        {
            AdventureViewMgr.Instance.SetBlankState(this.MyBlank, active);
        }

        public bool CheckIsMainStory()
        {
            // True only when the constructor found a story definition for the task event.
            return this.MapEventStoryDefine != null;
        }

        /// <summary>
        /// 触发当前事件
        /// </summary>
        public void TriggerEvent(AdventureRoleMgr curAdRole)
        {
            // NPCs with no task event do nothing, and they don't turn to face the role.
            var evt = this.MapBlankConfig.MapTaskEvent;
            if (evt == null)
            {
                return;
            }

            FixFace(curAdRole);

            AdventureEventMgrcs.TriggerEvent(this.MapBlankConfig.MapTaskEvent);
        }

        /// <summary>
        /// 输入了某个guid id 能够检查 是否需要触发这个事件才能看到
        /// </summary>
        public bool CheckNeedActivate(string checkId)
        {
            var config = this.MapBlankConfig.MapTaskEvent;

            //没有激活id
            if (config == null || config.ActiavtId.Count == 0)
            {
                return false;
            }

            foreach (var activateId in config.ActiavtId)
            {
                if (activateId == checkId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a new list copied from the activation ids, empty when there is no event, so
        /// callers can change it freely.
        /// </summary>
        public List<string> CheckHaveActivateTarget()
        {
            var ids = new List<string>();

            var config = this.MapBlankConfig.MapTaskEvent;
            if (config == null || config.ActiavtId.Count == 0)
            {
                return ids;
            }

            foreach (var activateId in config.ActiavtId)
            {
                ids.Add(activateId);
            }

            return ids;
        }

        /// <summary>
        /// Same facing rule as monsters: the role flips when it is right of the NPC, and in the
        /// same column the NPC takes the opposite of the role's flip.
        /// </summary>
        private void FixFace(AdventureRoleMgr curRole)
        {
            var pos = this.PosX;
            var curPos = curRole.Mover.CurSeat.PosXy.x;
            if (pos != curPos)
            {
                if (curPos > pos)
                {
                    curRole.Mover.SkeletonAnimation.skeleton.FlipX = true;
                    this.AdventureMonster.SkeletonAnimation.skeleton.FlipX = false;
                }
                else
                {
                    curRole.Mover.SkeletonAnimation.skeleton.FlipX = false;
                    this.AdventureMonster.SkeletonAnimation.skeleton.FlipX = true;
                }
            }
            else
            {
                var flip = curRole.Mover.SkeletonAnimation.skeleton.FlipX;
                this.AdventureMonster.SkeletonAnimation.skeleton.FlipX = !flip;
            }
        }

        /// <summary>
        /// Unlike monsters and props, NPCs are never skipped here; IsInFog stores the negated fog
        /// query, so true means shown.
        /// </summary>
        public void SetInFogState(bool force)
        {
            if (force)
            {
                this.IsInFog = !FoW.FogOfWar.current.IsInFog(this.AdventureBlankInfo.transform.position, 0.2f);
                AdventureViewMgr.Instance.SetBlankState(this.MyBlank, this.IsInFog);
                return;
            }

            var val = !FoW.FogOfWar.current.IsInFog(this.AdventureBlankInfo.transform.position, 0.2f);
            if (val == this.IsInFog)
            {
                return;
            }

            this.IsInFog = val;
            AdventureViewMgr.Instance.SetBlankState(this.MyBlank, this.IsInFog);
        }
    }
}
