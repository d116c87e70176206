/*
 * Rune entry keyed by a config id; its Rare comes from GameGloble.MapRuneConfigs on each read,
 * Rare.N when absent, and TitleIndex records a RuneTitle.
 */
namespace Game.Model
{
    /// <summary>
    /// 符文数据
    /// </summary>
    public class RuneData : DataEntity
    {
        public RuneData(string id)
        {
            // An unknown id logs an error and returns early, leaving both GuidId and TitleIndex at
            // their defaults.
            if (!GameGloble.MapRuneConfigs.ContainsKey(id))
            {
                UnityEngine.Debug.LogError("实例化铭文出错,不存在铭文:" + id);
                return;
            }
            TitleIndex = RuneTitle.Title1;
            GuidId = id;
        }

        public RuneData()
        {
        }

        public Rare Rare
        {
            get
            {
                RuneDefine define;
                if (GameGloble.MapRuneConfigs.TryGetValue(GuidId, out define))
                {
                    return define.Rare;
                }
                return Rare.N;
            }
        }
        public RuneTitle TitleIndex { get; set; }
    }
}
