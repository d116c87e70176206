/*
 * Turns the god blessing chosen for the current story run into adventure modifiers read from the
 * GodBless config table. One shared instance is created on first access. Each getter first
 * compares the selected god id with one fixed id. If it does not match, the getter returns a
 * neutral value (0, 1f or an empty string), so callers can apply the result without checking. If
 * it matches, the getter reads that config row and either indexes a per-chapter list by the
 * current adventure chapter or derives a multiplier from Val1.
 */
using Game;
using Game.Model;
using HotFix_Project.GameViewMgr;
using System.Linq;
using UnityEngine;

namespace HotFix_Project.Adventure
{
    public class GodBlessAction
    {
        static GodBlessAction _instance;
        public static GodBlessAction Instance
        {
            get
            {
                return _instance ?? (_instance = new GodBlessAction());
            }
        }

        private string godId
        {
            get
            {
                string re = StoryGameViewMgr.Instance.CurSelectGod;
                if(string.IsNullOrEmpty(re))
                {
                    // An empty selection falls back to godBless00, so the food and hero-cost
                    // effects still apply after the error is logged.
                    re= "godBless00";
                    Debug.LogError("GodBlessAction中没有取到godId值");
                }
                return re;
            }
        }

        int curChapter
        {
            get
            {
                // Chapter is used directly as a list index, so it must lie within the range of
                // each row's Val and GetTreauser lists.
                return AdventureViewMgr.Instance.CurAdRole.Data.Chapter;
            }
        }

        //MatId 0 祥和之祭 食物增益 集会点
        public int GetFoodAddVal()
        {
            if (godId != "godBless00") return 0;

            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            return god.Val[curChapter];
        }
        //MatId 0 祥和之祭 英雄消耗降低 集会点
        public float GetHeroDiscount()
        {
            if (godId != "godBless00") return 1f;

            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            // Val1 is a reduction fraction, so 0.2 gives a cost multiplier of 0.8.
            return 1f - god.Val1;
        }
        //MatId 1 塔金斯的感召 灵魂增益消耗降低 实验间
        public float GetSoulDiscount()
        {
            if (godId != "godBless01") return 1f;

            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            return 1f - god.Val1;
        }
        //MatId 1 塔金斯的感召 灵魂增益 实验间
        public int GetSoulAddVal()
        {
            if (godId != "godBless01") return 0;

            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            return god.Val[curChapter];
        }
        //MatId 2 古东的崇拜 法术伤害加成 神域
        public float GetMagicDamageAddVal()
        {
            if (godId != "godBless02") return 1f;
            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            // Here Val1 is added instead, so 0.3 gives 1.3 times magic damage.
            return 1f +god.Val1;
        }
        //MatId 2 古东的崇拜 增加英雄法术消耗减少 神域
        public int GetMagicAddVal()
        {
            if (godId != "godBless02") return 0;

            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            return god.Val[curChapter];
        }
        //MatId 3 沙巴班卡的启示 物品给予 模拟接生
        public string  GetTreasureId()
        {
            if (godId != "godBless03") return "";

            var god = GameGloble.Data.GodBless.FirstOrDefault(p => p.GuidId == godId);
            var treasureId = god.GetTreauser[curChapter];

            // The chapter's treasure id is returned only if TreasureFree has a row with that
            // GuidId; otherwise the result is empty.
            if (GameGloble.Data.TreasureFree.Exists(p => p.GuidId == treasureId)) return treasureId;

            return "";
        }

    }
}
