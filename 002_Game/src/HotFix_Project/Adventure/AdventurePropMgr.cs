/*
 * Sets up one pickable item on the adventure map. The constructor finds the item config whose Name
 * equals the map image name; if none matches it logs and stops, leaving the map config unset.
 * Items that need activation start hidden. Pickup marks the item removed and hides it, and
 * activation forces a fog check. Both save through AdventureViewMgr. SetInFogState shows or hides
 * the blank from fog only after the removed and activation checks pass.
 */
namespace HotFix_Project.Adventure
{
    using System.Linq;
    using Game.Model;
    using HotFix_Project.GameViewMgr;
    using HotFix_Project.Model.Middle;

    /// <summary>
    /// 初始化地图上的物品，捡一个隐藏一个
    /// </summary>
    public class AdventurePropMgr : AdventureBaseMgr
    {
        public RolePropDefine Config;

        public MapProp MapBlankConfig;

        public string GuidId => MapBlankConfig.GuidId;
        public string PropId => this.Config.GuidId;

        //是否被删除了
        public bool IsRemove;

        public bool HasActivate;

        public bool IsNeedActivate;

        /// <summary>
        /// 地图上的节点
        /// </summary>
        public AdventureBlankInfo AdventureBlankInfo;

        public AdventurePropMgr(AdventureBlankInfo blankInfo)
        {
            // Registers before the config lookup, so an item with no config is still in the view
            // manager's map.
            AdventureViewMgr.Instance.MapAdventureBaseMgrs.Add(blankInfo, this);
            this.AdventureBlankInfo = blankInfo;

            var config = Game.GameGloble.RolePropConfigs.FirstOrDefault(p => p.Name == blankInfo.ConfigMapProp.ImageName);
            if (config == null)
            {
                UnityEngine.Debug.LogError($"找不到物品配置:{blankInfo.ConfigMapProp.ImageName}");
                return;
            }

            Config = config;

            MapBlankConfig = blankInfo.ConfigMapProp;
            this.MapDataBase = MapBlankConfig;
            PosX = MapBlankConfig.X;
            PosY = MapBlankConfig.Y;

            // Items named in some event's activation list start hidden until ActivateSelf.
            this.IsNeedActivate = AdventureViewMgr.Instance.CheckNeedActivate(this.MapDataBase.GuidId);
            if (this.IsNeedActivate)
            {
                AdventureViewMgr.Instance.SetBlankState(this.MyBlank, false);
            }
        }

        /// <summary>
        /// 弃用
        /// </summary>
        public AdCommonData RoleGetSelf()
        {
            // Builds a count-1 reward from the map prop config keyed by this item's config GuidId,
            // then removes and hides the item and saves.
            var propData = new PropData(this.Config.GuidId, 1);

            var config = Game.GameGloble.MapRolePropConfigs[propData.GuidId];
            var data = new AdCommonData(propData.GuidId, 1)
            {
                Type = AdGoodType.Prop,
                ImageId = config.ImageId,
                Name = config.Name
            };
            this.IsRemove = true;
            SetState(false);

            AdventureViewMgr.Instance.UpdatePropInfo(this);
            AdventureViewMgr.Instance.StorePropInfoToLoacal();
            return data;
        }

        public void SetState(bool active)
        {
            AdventureViewMgr.Instance.SetBlankState(this.MyBlank, active);
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        public void UpdateState()
        {
            // Restores saved state after a load: removed items stay hidden, and activated ones
            // rerun the forced fog check.
            if (this.IsRemove)
            {
                SetState(false);
            }

            if (this.HasActivate)
            {
                ActivateSelf();
            }
        }

        public void SetInFogState(bool force)
        {
            if (this.IsRemove)
            {
                return;
            }

            // Hidden items that need activation ignore fog until ActivateSelf sets HasActivate.
            if (this.IsNeedActivate && !this.HasActivate)
            {
                return;
            }

            if (force)
            {
                // IsInFog stores the negated fog query, so true means the item is out of fog and
                // shown.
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

        /// <summary>
        /// Sets the flag before the forced fog check so the activation guard lets it through; it
        /// saves each time, including calls from UpdateState.
        /// </summary>
        public void ActivateSelf()
        {
            this.HasActivate = true;
            SetInFogState(true);

            AdventureViewMgr.Instance.UpdatePropInfo(this);
            AdventureViewMgr.Instance.StorePropInfoToLoacal();
        }
    }
}
