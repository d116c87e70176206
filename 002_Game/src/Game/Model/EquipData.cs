/*
 * Equipment entry keyed by a config id; Rare is looked up in GameGloble.MapEquipConfigs on each
 * read and falls back to Rare.N when the id is absent.
 */
using UnityEngine;

namespace Game.Model
{
    /// <summary>
    /// 装备数据
    /// </summary>
    public class EquipData : DataEntity
    {
        public EquipData(string id)
        {
            // An unknown id logs an error and returns early, leaving GuidId unset.
            if (!GameGloble.MapEquipConfigs.ContainsKey(id))
            {
                Debug.LogError("实例化装备出错,不存在装备:" + id);
                return;
            }
            GuidId = id;
        }
        public Rare Rare
        {
            get
            {
                EquipDefine define;
                if (GameGloble.MapEquipConfigs.TryGetValue(GuidId, out define))
                {
                    return define.MyRare;
                }
                return Rare.N;
            }
        }
        public int Lv { get; set; }

        public EquipData()
        {
        }
    }

}
