/*
 * Magic entry with a count, level and use count; the constructor sets the id and a count that
 * defaults to one.
 */
using UnityEngine;

namespace Game.Model
{
    public class MagicData:DataEntity
    {
        public int Count;
        #region 玩法数据
        public int Lv { get; set; }
        public int UseCount { get; set; }
        #endregion

        public MagicData(string id, int count = 1)
        {
            GuidId = id;
            Count = count;
        }
    }
}
