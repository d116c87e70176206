/*
 * Plain containers for the saved state of an adventure: the map log and day, night and action
 * counters, fog bytes, monsters, props, buildings and map events. The list and dictionary fields
 * are created empty at construction; FogData is not. AdMonsterInfo adds index-checked access over
 * its monster list.
 */
using System.Collections.Generic;
using Game.Model;

namespace HotFix_Project.GameViewMgr
{
    public class AdMapInfo
    {
        public List<string> MapLog = new List<string>();
        public bool CurIsNight;
        public int ActionCount;
        public int DayCount;
    }

    public class AdFogInfo
    {
        public byte[] FogData;
    }

    public class AdMonsterData
    {
        public string SystemId;
        public string MonsterId;
        public int PosX;
        public int PosY;
        public int DieRoundCount;
        public bool IsDead;
        public bool HasActivate;
        public bool IsRemove;//解决不能生成奖励的问题,主要是用于休闲战那种模式的
        public bool IsBeAttack;//解决特殊怪非常规战斗结束还能行动的问题
        public bool IsGetRewards;//是否获取到了奖励（此处的奖励主要指自动触发怪的奖励，英雄击败一般不会存储）
        public ChapterMonsterDefine ChapterMonsterDefine = new ChapterMonsterDefine();
        public Dictionary<string, int> StoreMonsterHp = new Dictionary<string, int>();
    }

    public class AdPropData
    {
        public string SystemId;

        public bool HasActivate;
        public bool IsRemove;
    }

    public class AdBuildData
    {
        public bool HasVisit;
    }

    public class AdMapEventData
    {
        public string GuidId;
        public bool IsFinish;
        public int GetTaskCount;

        public AdMapEventData(string id)
        {
            GuidId = id;
        }
    }

    public class AdPropInfo
    {
        public List<AdPropData> PropStoreData = new List<AdPropData>();
    }

    public class AdMapEventInfo
    {
        public List<AdMapEventData> MapEventStoreData = new List<AdMapEventData>();
    }

    public class AdBuildInfo
    {
        /// <summary>
        /// Keyed by string, one AdBuildData per key, so a repeated key replaces the entry through
        /// the indexer or throws through Add.
        /// </summary>
        public Dictionary<string, AdBuildData> BuildStoreData = new Dictionary<string, AdBuildData>();
    }

    public class AdMonsterInfo
    {
        public List<AdMonsterData> _monsterStoreData;

        public AdMonsterInfo()
        {
            _monsterStoreData = new List<AdMonsterData>();
        }

        public void AddInfo(AdMonsterData data)
        {
            _monsterStoreData.Add(data);
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller change this info.
        /// </summary>
        public List<AdMonsterData> GetAllMonsterDatas()
        {
            return _monsterStoreData;
        }

        public AdMonsterData GetMonsterDate(int index)
        {
            // An index at or past Count yields null instead of throwing; a negative index still
            // reaches the list indexer.
            if (_monsterStoreData.Count <= index)
            {
                return null;
            }
            return _monsterStoreData[index];
        }
    }
}
