using Game.Model;
using HotFix_Project.Const;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// 奖励物品，由FightHelp.GetRewardInfo从奖励字符串解析得到
    /// </summary>
    public class RewardItem
    {
        /// <summary> 奖励的配置id </summary>
        public string TargetId;

        /// <summary> 数量 </summary>
        public int Count;

        /// <summary> 显示名称 </summary>
        public string Name;

        /// <summary> 图标 </summary>
        public string ImageId;

        /// <summary> 第二图标，可为空 </summary>
        public string ImageId2;

        /// <summary> 稀有度 </summary>
        public Rare MyRare;

        /// <summary> The count written with the CountFormat of the item's display info. </summary>
        public string CountStr
        {
            get { return string.Format(UIConst.GetDisplayInfo(TargetId).CountFormat, Count); }
        }
    }
}
