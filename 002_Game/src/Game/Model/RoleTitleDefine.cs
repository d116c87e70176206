/*
 * Represents a title with up to five levels of values, built from the GameGloble.RoleTiltleConfigs
 * entry that matches an id or a RoleTitleData. CurVal, CurValDelData and GetDes index TitleVal
 * with Data.Lv minus one, so the level selects among TitleVal0 to TitleVal4, while ActivateCost
 * holds the soul cost per level. GetDes combines those values with the soul discount from
 * GodBlessAction to produce a three-line description.
 */
using System.Collections.Generic;
using System.Linq;
using HotFix_Project.Adventure;
using UnityEngine;

namespace Game.Model
{
    public class RoleTitleDefine
    {
        public string GuidId = "";
        public string Name = "";
        public string ImageId = "";
        public string LimitTitle = "";
        public RoleTitleData Data;
        public Race Race;
        public int LimitTitleLv;
        public List<int> ActivateCost = new List<int>();

        /// <summary>
        /// Without Data this is TitleVal0. Otherwise it is TitleVal at Lv minus one, with a level
        /// of 0 or less clamped to index 0, so Lv 3 reads TitleVal2.
        /// </summary>
        public List<int> CurVal
        {
            get
            {
                var val = TitleVal0;
                if (Data != null)
                {
                    int index = 0;
                    index = Data.Lv - 1;

                    if (index < 0)
                    {
                        index = 0;
                    }

                    return TitleVal[index];
                }

                return val;
            }
        }

        /// <summary>
        /// Gives the gain of the current level over the previous one, five slots wide. It returns
        /// zeros without Data, TitleVal0 itself at Lv 1, and per-slot differences otherwise. For
        /// example, at Lv 2, TitleVal1 {8, 2} minus TitleVal0 {5, 2} gives {3, 0, 0, 0, 0}.
        /// </summary>
        public List<int> CurValDelData
        {
            get
            {
                if (Data == null)
                {
                    return new List<int> {0, 0, 0, 0, 0};
                }

                if (Data.Lv == 1)
                {
                    return TitleVal[0];
                }

                List<int> listAdd = new List<int> {0, 0, 0, 0, 0};
                var cur = TitleVal[Data.Lv - 1];
                var last = TitleVal[Data.Lv - 2];
                for (int i = 0; i < cur.Count; i++)
                {
                    listAdd[i] = cur[i] - last[i];
                }

                return listAdd;
            }
        }

        public List<int> TitleVal0 = new List<int>();
        public List<int> TitleVal1 = new List<int>();
        public List<int> TitleVal2 = new List<int>();
        public List<int> TitleVal3 = new List<int>();
        public List<int> TitleVal4 = new List<int>();

        /// <summary>
        /// A new outer list is built on every read, but its five inner lists are the fields
        /// themselves. The valid index range is 0 to 4.
        /// </summary>
        public List<List<int>> TitleVal
        {
            get { return new List<List<int>> {TitleVal0, TitleVal1, TitleVal2, TitleVal3, TitleVal4}; }
        }

        public MagicType Type;
        public string GetSkill = "";
        public string GetSkillEx = "";
        public string Des = "";

        /// <summary>
        /// 基础构建
        /// </summary>
        /// <param name="id"></param>
        public RoleTitleDefine(string id)
        {
            // Copies fields from the config entry. The lists are shared with that entry, and
            // GetSkillEx and Data are not set.
            RoleTitleDefine find = GameGloble.RoleTiltleConfigs.FirstOrDefault(p => p.GuidId == id);
            if (find == null)
            {
                Debug.LogError(string.Format("实例化RoleTiltleDefine不存在:{0}", id));
            }

            Name = find.Name;
            GuidId = find.GuidId;
            Race = find.Race;
            ImageId = find.ImageId;
            Des = find.Des;
            TitleVal0 = find.TitleVal0;
            TitleVal1 = find.TitleVal1;
            TitleVal2 = find.TitleVal2;
            TitleVal3 = find.TitleVal3;
            TitleVal4 = find.TitleVal4;
            LimitTitle = find.LimitTitle;
            LimitTitleLv = find.LimitTitleLv;
            Type = find.Type;
            GetSkill = find.GetSkill;
            ActivateCost = find.ActivateCost;
        }

        /// <summary>
        /// 数据库构建
        /// </summary>
        /// <param name="data"></param>
        public RoleTitleDefine(RoleTitleData data)
        {
            // Data is set first, and its GuidId selects the config entry. Copying otherwise
            // matches the id constructor.
            Data = data;
            var find = GameGloble.RoleTiltleConfigs.FirstOrDefault(p => p.GuidId == Data.GuidId);
            Name = find.Name;
            GuidId = find.GuidId;
            ImageId = find.ImageId;
            Race = find.Race;
            Des = find.Des;
            TitleVal0 = find.TitleVal0;
            TitleVal1 = find.TitleVal1;
            TitleVal2 = find.TitleVal2;
            TitleVal3 = find.TitleVal3;
            TitleVal4 = find.TitleVal4;
            LimitTitle = find.LimitTitle;
            LimitTitleLv = find.LimitTitleLv;
            Type = find.Type;
            GetSkill = find.GetSkill;
            ActivateCost = find.ActivateCost;
        }

        public string GetDes()
        {
            // Without Data, the text describes acquiring the title using the first level's values.
            // With Data, it describes upgrading, using the values and cost at Lv minus one.
            int index = 0;
            string tittle = "获取";
            string text = string.Format("{0}称号『<color=orange>{1}</color>』可以获得如下效果↓", tittle, this.Name);
            if (Data != null)
            {
                tittle = "升级";
                text = string.Format("{0}称号『<color=orange>{1}</color>』", tittle, this.Name);
                index = Data.Lv - 1;

                if (index < 0)
                {
                    index = 0;
                }
            }

            var listsource = TitleVal[index];
            // Padded to six slots so the format calls can read list[0] to list[2] even when a
            // level holds fewer values.
            List<int> list = new List<int> {0, 0, 0, 0, 0, 0}; //补全传参
            for (int i = 0; i < listsource.Count; i++)
            {
                list[i] = listsource[i];
            }

            float discount = GodBlessAction.Instance.GetSoulDiscount();
            // The cost is ActivateCost at the level index times the soul discount, truncated to
            // int. For example, 100 at a discount of 0.8 gives 80.
            var costdesc = string.Format("{0}消耗灵魂:{1}", tittle, (int) (ActivateCost[index] * discount));
            var typedesc = text;
            var typeres = string.Format("{0}", string.Format(this.Des, string.Format("<color=yellow>{0}</color>", list[0]),
                string.Format("<color=yellow>{0}</color>", list[1]),
                string.Format("<color=yellow>{0}</color>", list[2])));
            // For types other than Ice, the first value is a position among the magic configs of
            // this title's Type. Des then receives that magic's name instead of numbers.
            if (Type != MagicType.Ice)
            {
                var defList = GameGloble.RoleMagicConfigs.Where(p => p.Type == Type).ToList();
                var typescale = list[0];
                RoleMagicDefine find = null;
                find = defList[typescale];

                typeres = string.Format("{0}",
                    string.Format(this.Des, string.Format("<color=yellow><{0}></color>", find.Name)));
            }

            // At full level, when Lv equals the number of ActivateCost entries, the cost line
            // becomes a max-level notice. The effect text moves to the second line, and the third
            // line is empty.
            if (Data != null && Data.Lv == ActivateCost.Count)
            {
                costdesc = string.Format("称号『<color=orange>{0}</color>』已升至满级", this.Name);
                typedesc = typeres;
                typeres = "";
            }

            text = string.Format("{0}\n{1}\n{2}\n",
                costdesc, typedesc, typeres);

            return text;
        }
    }
}
