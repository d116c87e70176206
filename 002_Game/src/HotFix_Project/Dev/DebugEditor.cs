/*
 * Immediate-mode debug panel with buttons that grant resources, chests, heroes, runes and
 * equipment, send a test mail and other commands, and enter or leave a fight. RenderGui is drawn
 * on each GUI pass inside the caller's layout. A button sends its DebugCmd request with fixed
 * type, count and extra values only in the pass where it is clicked. The fight toggles and text
 * fields read and write static GameGloble fields directly, so their values persist from frame to
 * frame.
 */
using Game.Model;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Network;
using UnityEngine;
using TMPro;
using Game;

namespace HotFix_Project.Dev
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Const;
    using ILRuntime.LitJson;

    /// <summary>
    /// 调试用Editor
    /// </summary>
    public static class DebugEditor
    {
        /// <summary>
        /// Must run inside an OnGUI pass, since GUILayout works only there. Each Begin call is
        /// paired with an End in the same pass, so an early return between them would unbalance the
        /// layout.
        /// </summary>
        public static void RenderGui()
        {
            GUILayout.Label("队列宝箱");
            GUILayout.BeginHorizontal();
            ResNoCount(ValueItemType.QueueTreasure, 1, "treasureFree00");
            ResNoCount(ValueItemType.QueueTreasure, 1, "treasureFree01");
            ResNoCount(ValueItemType.QueueTreasure, 1, "treasureFree02");
            ResNoCount(ValueItemType.QueueTreasure, 1, "treasureFree03");
            GUILayout.EndHorizontal();

            GUILayout.Label("等级宝箱");
            GUILayout.BeginVertical();
            // Draws 5 rows of 8 buttons for level chest indices 0 through 39. For example, row i=2
            // and column j=3 give index 3 + 16 = 19.
            for (int i = 0; i < 5; i++)
            {
                GUILayout.BeginHorizontal();
                for (int j = 0; j < 8; j++)
                {
                    QueueChest(j + 8*i);
                }
                GUILayout.EndHorizontal();
            }
            GUILayout.EndVertical();

            GUILayout.Space(10);

            GUILayout.Label("邮件和等级升级");
            GUILayout.BeginHorizontal();
            Mail();
            GetSomeThing("英雄满级");
            GetSomeThing("英雄升星");
            GetSomeThing("竞技场次数重置");
            GetSomeThing("装备满级");
            GetSomeThing("竞技场积分");
            GetSomeThing("竞技场胜场");
            GUILayout.EndHorizontal();

            GUILayout.Label("资源");
            GUILayout.BeginHorizontal();
            Res(ValueItemType.Diamond, 500, "钻石");
            Res(ValueItemType.RoleExp, 100, "角色经验");
            Res(ValueItemType.RoleExp, 1000, "角色经验");
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            Res(ValueItemType.Honor, 1000, "荣誉值");
            Res(ValueItemType.Wood, 1000, "木头");
            Res(ValueItemType.Food, 1000, "食物");
            Res(ValueItemType.Soul, 1000, "灵魂");
            Res(ValueItemType.Bone, 1000, "骨头");
            Res(ValueItemType.ArenaCoin, 1000, "银币");
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            Hero(Race.Hum);
            Hero(Race.Demon);
            Hero(Race.UnDead);
            Hero(Race.Night);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            Rune(Race.Hum);
            Rune(Race.Demon);
            Rune(Race.UnDead);
            Rune(Race.Night);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            Equip(Race.Hum);
            Equip(Race.Demon);
            Equip(Race.UnDead);
            Equip(Race.Night);
            GUILayout.EndHorizontal();
            GUILayout.Space(10);

            GUILayout.Label("战斗相关");
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("进入战斗"))
            {
                MapSelectViewMgr.Instance.LoadFightScene();
            }

            if (GUILayout.Button("退出战斗"))
            {
                EscFight();
            }

            GUILayout.EndHorizontal();
            // Each Toggle is drawn with the current static value and returns the new one, so a
            // click flips the GameGloble flag in that same pass.
            GameGloble.DebugShowAttackDamage = GUILayout.Toggle(GameGloble.DebugShowAttackDamage, "显示伤害公式");
            GameGloble.DebugFight = GUILayout.Toggle(GameGloble.DebugFight, "使用自定义英雄");
            // The custom fight settings are drawn only while DebugFight is on; their values stay
            // in GameGloble while hidden.
            if (GameGloble.DebugFight)
            {
                GameGloble.DebugUseOldDamageF = GUILayout.Toggle(GameGloble.DebugUseOldDamageF, "使用老的攻击计算公式");
                GUILayout.BeginHorizontal("box");
                GUILayout.Label("玩家英雄等级");
                // Levels and stars are kept as raw strings; TextField does not check that they are
                // numbers.
                GameGloble.DebugFightPlayerLv = GUILayout.TextField(GameGloble.DebugFightPlayerLv);
                GUILayout.Label("玩家英雄星级");
                GameGloble.DebugFightPlayerStar = GUILayout.TextField(GameGloble.DebugFightPlayerStar);

                GUILayout.Label("敌方英雄等级");
                GameGloble.DebugFightEnemyLv = GUILayout.TextField(GameGloble.DebugFightEnemyLv);
                GUILayout.Label("敌方英雄星级");
                GameGloble.DebugFightEnemyStar = GUILayout.TextField(GameGloble.DebugFightEnemyStar);
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal("box");
                GameGloble.DebugUseEquip = GUILayout.Toggle(GameGloble.DebugUseEquip, "携带武器");
                GameGloble.DebugUseRune = GUILayout.Toggle(GameGloble.DebugUseRune, "携带铭文");
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal("box");
                GUILayout.BeginVertical("box");

                GUILayout.Label("玩家英雄1");
                // The second argument is a maximum length, so player hero fields 1 to 3 accept at
                // most 50, 40 and 30 characters, while fields 4 and 5 and all enemy fields have no
                // limit.
                GameGloble.DebugePlayerHeros[0] =
                    GUILayout.TextField(GameGloble.DebugePlayerHeros[0], 50);
                GUILayout.Label("玩家英雄2");
                GameGloble.DebugePlayerHeros[1] =
                    GUILayout.TextField(GameGloble.DebugePlayerHeros[1], 40);
                GUILayout.Label("玩家英雄3");
                GameGloble.DebugePlayerHeros[2] =
                    GUILayout.TextField(GameGloble.DebugePlayerHeros[2], 30);
                GUILayout.Label("玩家英雄4");
                GameGloble.DebugePlayerHeros[3] =
                    GUILayout.TextField(GameGloble.DebugePlayerHeros[3]);
                GUILayout.Label("玩家英雄5");
                GameGloble.DebugePlayerHeros[4] =
                    GUILayout.TextField(GameGloble.DebugePlayerHeros[4]);

                GUILayout.EndVertical();
                GUILayout.BeginVertical("box");
                GUILayout.Label("敌方英雄1");
                GameGloble.DebugeEnemyHeros[0] =
                    GUILayout.TextField(GameGloble.DebugeEnemyHeros[0]);
                GUILayout.Label("敌方英雄2");
                GameGloble.DebugeEnemyHeros[1] =
                    GUILayout.TextField(GameGloble.DebugeEnemyHeros[1]);
                GUILayout.Label("敌方英雄3");
                GameGloble.DebugeEnemyHeros[2] =
                    GUILayout.TextField(GameGloble.DebugeEnemyHeros[2]);
                GUILayout.Label("敌方英雄4");
                GameGloble.DebugeEnemyHeros[3] =
                    GUILayout.TextField(GameGloble.DebugeEnemyHeros[3]);
                GUILayout.Label("敌方英雄5");
                GameGloble.DebugeEnemyHeros[4] =
                    GUILayout.TextField(GameGloble.DebugeEnemyHeros[4]);
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();

            }
            GUILayout.Space(30);
        }

        /// <summary>
        /// Sends one DebugCmd.ObjectItem request for each hero config whose Country matches the
        /// given race. Equip and Rune below follow the same pattern and match on Race instead.
        /// </summary>
        private static void Hero(Race hum)
        {
            if (GUILayout.Button(hum.ToString() + "英雄"))
            {
                foreach (var hd in GameGloble.HeroConfigs.Where(r => r.Country == hum).ToList())
                {
                    DebugCmd.ObjectItem(ObjectItemType.Hero, hd.GuidId);
                }
            }
        }


        private static void Equip(Race hum)
        {
            if (GUILayout.Button(hum.ToString() + "装备"))
            {
                foreach (var hd in GameGloble.EquipConfigs.Where(r => r.Race == hum).ToList())
                {
                    DebugCmd.ObjectItem(ObjectItemType.Equip, hd.GuidId);
                }
            }
        }

        private static void Rune(Race hum)
        {
            if (GUILayout.Button(hum.ToString() + "铭文"))
            {
                foreach (var hd in GameGloble.RuneConfigs.Where(r => r.Race == hum).ToList())
                {
                    DebugCmd.ObjectItem(ObjectItemType.Rune, hd.GuidId);
                }
            }
        }

        /// <summary>
        /// The button label is only the extra string, but the count is still sent. For example,
        /// ResNoCount(QueueTreasure, 1, "treasureFree00") requests one chest with that extra.
        /// </summary>
        private static void ResNoCount(ValueItemType type, int count, string extra)
        {
            if (GUILayout.Button(string.Format("{0}", extra)))
            {
                DebugCmd.ValutItem(type, count, extra);
            }
        }

        /// <summary>
        /// The label shows the extra and the count, such as "钻石 * 500", and the same extra is
        /// passed to ValutItem unchanged.
        /// </summary>
        private static void Res(ValueItemType type, int count, string extra)
        {
            if (GUILayout.Button(string.Format("{0} * {1}", extra, count)))
            {
                DebugCmd.ValutItem(type, count, extra);
            }
        }

        /// <summary>
        /// The index is zero-padded to two digits, so 7 gives the label "07" and the extra
        /// "treasureLvRewards07".
        /// </summary>
        private static void QueueChest(int i)
        {
            if (GUILayout.Button(string.Format("{0:d2}", i)))
            {
                DebugCmd.ValutItem(ValueItemType.QueueTreasure, 1, string.Format("treasureLvRewards{0:d2}", i));
            }
        }

        /// <summary>
        /// The button label itself is the text sent to DebugCmd.GetSomeThing, so renaming a label
        /// in RenderGui changes the command that is sent.
        /// </summary>
        private static void GetSomeThing(string ms)
        {
            if (GUILayout.Button(ms))
            {
                DebugCmd.GetSomeThing(ms);
            }
        }

        /// <summary>
        /// Builds a local test mail with five rewards and sends it as JSON through
        /// DebugCmd.SendMailTo. Three rewards are value items (coins, a queue chest and rune
        /// stones) and two are object items (a rune and an equipment).
        /// </summary>
        private static void Mail()
        {
            if (GUILayout.Button("邮件测试"))
            {
                var rang = new Mail()
                {
                    Content =
                        "邮件内容--------------------------------------------------------",
                    Title = "本地邮件测试"
                };

                var items = new List<AnyItem>();
                var item0 = new AnyItem();
                item0.ValueItem = new ValueItem() {Type = ValueItemType.Coin, Count = 500, Extra = "金币"};
                var item1 = new AnyItem();
                item1.ValueItem = new ValueItem()
                    {Type = ValueItemType.QueueTreasure, Count = 2, Extra = "treasureFree00"};
                var item2 = new AnyItem();
                item2.ValueItem = new ValueItem()
                    {Type = ValueItemType.StoneRune, Count = 50, Extra = "铭文石"};

                var item4 = new AnyItem();
                item4.ObjectItem = new ObjectItem() {Type = ObjectItemType.Rune,Guid = "rune04"};
                var item5 = new AnyItem();
                item5.ObjectItem = new ObjectItem() {Type = ObjectItemType.Equip,Guid = "equip007"};
                items.Add(item0);
                items.Add(item1);
                items.Add(item2);
                items.Add(item4);
                items.Add(item5);
                rang.Rewards = items;
                // The creation time is stored as UTC .NET ticks, counted in 100-nanosecond units.
                rang.CreatedTime = DateTime.UtcNow.Ticks;
                // The mail's _id is copied from the current role, so a role must be loaded before
                // this button is used.
                rang._id = GameGloble.Role._id;
                DebugCmd.SendMailTo(JsonMapper.ToJson(rang));
            }
        }

        /// <summary>
        /// Public so other code can also leave a fight; it hands off to FightWinViewMgr to return
        /// to map selection.
        /// </summary>
        public static void EscFight()
        {
            FightWinViewMgr.Instance.EscFightToMapSelect();
        }
    }
}
