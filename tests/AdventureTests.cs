using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Story and adventure mode, the expedition and the tutorial, through the start's scenes. The map
/// is AdStageInfo/Hum_Chapter0_0: the leader starts at cell 1,0 below the main city.
/// </summary>
public class AdventureTests
{
    /// <summary>Logs in, opens story mode (main view tab 1, the stage button), then the lines.</summary>
    static string Story(string user, string lines)
    {
        return GameRun.Login(user, "pw") + "click Tab1\nclick BtnGoStage\nwait 1\n" + lines;
    }

    /// <summary>
    /// A finger on the stage's cell x,y, which the map's border of mountains puts at tile x+2,y+2:
    /// the map camera shows tile 0,0 at the screen's centre, 240 pixels a tile.
    /// </summary>
    static string Tile(int x, int y)
    {
        return "tap " + (1020 + 240 * x) + " " + (1440 + 240 * y) + "\n";
    }

    static string Repeat(string lines, int n)
    {
        return string.Concat(Enumerable.Repeat(lines, n));
    }
    /// <summary>A new account that has beaten the first boss three times, which opens story mode.</summary>
    static GameRun Player(string user)
    {
        var run = new GameRun();
        run.Returning(user);
        run.EditRole(user, r => r["WinBossCountJson"] = "{\"tavern01\":3}");
        return run;
    }

    static int Count(string log, string text)
    {
        return Regex.Matches(log, Regex.Escape(text)).Count;
    }

    [Fact]
    public void Story_mode_opens_after_three_wins_over_the_first_boss_with_the_chapter_intro()
    {
        using (var run = new GameRun())
        {
            run.Returning("sam");
            var screen = run.Client(Story("sam", "screen\n"));
            Assert.Contains("TipsView/DesTips \"通关第1个boss开启\"", screen);
            Assert.DoesNotContain("StoryGameView", screen);
            // A player of one race: the game's start is told before the first chapter.
            run.EditRole("sam", r =>
            {
                r["WinBossCountJson"] = "{\"tavern01\":3}";
                var castles = JsonNode.Parse((string)r["CastleJson"]).AsArray();
                castles.RemoveAt(1);
                r["CastleJson"] = castles.ToJsonString();
            });
            screen = run.Client(Story("sam", "wait 8\nscreen\nclick ChapterDesShowView/MaskBg\nwait 6\nclick ChapterDesShowView/MaskBg\nwait 3\nscreen\n"));
            Assert.Contains("ChapterDesShowView/Des \"远古的战火再次燃", screen);
            Assert.Contains("StoryGameView/DesChapterName \"1-1 勇者启程\"", screen);
            Assert.Contains("StoryDialogView/DesLeftContent \"出发吧,勇士们!\"", screen);
        }
    }

    [Fact]
    public void Team_counts_heroes_castle_and_blessing_are_chosen_before_setting_out()
    {
        using (var run = Player("tia"))
        {
            var screen = run.Client(Story("tia", Repeat("click Story0/BtnAdd\n", 5) + "click Story1/BtnSub\nscreen\nclick Story3/ImageIcon\n" +
                "click AdventureHeroSelectView/BagMgr/Hero0\nclick BtnSetTitile\nclick Bless1\nscreen\nclick BlessingPanel/BtnSelect\nscreen\nclick BtnArrowGo\nscreen\n"));
            var team = screen.Substring(0, screen.IndexOf("click Story3/ImageIcon"));
            // Five owned: the fifth add is refused. The knight leaves; the gunner and the horn
            // player move up (food 5, 4 and 2 an action) and the fourth place is free.
            Assert.Contains("Story0/DesCount \"5\"", team);
            Assert.Contains("Story1/DesCostFood \"4\"", team);
            Assert.Contains("StoryGameView/DesActionCostFood \": 11\"", team);
            Assert.DoesNotContain("Story3/DesCount", team);
            // A hero picked from the bag fills it.
            Assert.Contains("Story3/DesCount \"1\"", screen.Substring(screen.IndexOf("click Story3/ImageIcon")));
            Assert.Contains("BlessingPanel/DesInfo \"出发时额外获得10个灵魂\"", screen);
            var blessed = screen.Substring(screen.IndexOf("click BlessingPanel/BtnSelect"));
            Assert.Contains("StoryGameView/DesGetSoul \": 30\"", blessed);
            Assert.Contains("StoryGameView/DesTotalTakeCount \": 300\"", blessed);
            Assert.Contains("StoryGameView/DesName \"不死族\"", screen.Substring(screen.IndexOf("click BtnArrowGo")));
        }
    }

    [Fact]
    public void An_adventure_starts_and_the_leader_explores_the_map_which_is_kept()
    {
        using (var run = Player("uma"))
        {
            // Two steps to the soul well (food 330 less 10 a step), its offer taken; then the
            // mountain above does not move the leader; six steps more make a day.
            // Fight with no monster beside the leader: the error is logged and the adventure goes on.
            var screen = run.Client(Story("uma", "click BtnGoFight\nwait 3\nscreen\nclick BtnEnterFight\n" + Tile(2, 0) + Tile(3, 0) +
                "click AdGetPropView/BtnOk\nwait 1\nclick AdGetPropView/MaskBg\n" + Tile(3, 1) + "screen\n" +
                Tile(4, 0) + Tile(4, 1) + Tile(4, 2) + Tile(4, 1) + Tile(4, 0) + Tile(4, 1) + "screen\n"));
            Assert.Contains("PgOp 83 ", run.ServerLog);
            Assert.Contains("OnClickEnterFight", run.ClientLog);
            Assert.Contains("AdventureView/DesStageName \"1-1.勇者启程\"", screen);
            Assert.Contains("AdventureView/DesFood \"330\"", screen);
            var well = screen.Substring(screen.IndexOf("tap 1740 1680"));
            Assert.Contains("AdventureView/DesFood \"300\"", well);
            Assert.Contains("AdventureView/DesSoul \"35\"", well);
            Assert.Contains("搜集到了<color=lime>15</color>个灵魂", well);
            Assert.Contains("AdventureView/DesFood \"240\"", screen);
            Assert.Contains("新的一天开始了,我们度过了冒险的第1天", screen);
            // A new start goes on where the leader stopped.
            screen = run.Client(Story("uma", "click BtnGoFight\nwait 3\nscreen\n" + Tile(4, 0) + "screen\n"));
            Assert.Contains("AdventureView/DesFood \"240\"", screen);
            Assert.Contains("AdventureView/DesFood \"230\"", screen);
        }
    }

    [Fact]
    public void A_map_whose_main_city_is_on_the_bottom_row_opens()
    {
        var dir = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
        try
        {
            ToolsTests.Copy(Path.Combine(GameRun.Root, "001_ILRuntime", "bin", GameRun.Config, "net10.0"), dir);
            var file = Path.Combine(dir, "Assets", "Resources", "AdStageInfo", "Hum_Chapter0_0.json");
            var map = JsonNode.Parse(File.ReadAllText(file));
            var buildings = map["Buildings"].AsArray();
            foreach (var mountain in buildings.Where(b => (int)b["X"] == 3 && (int)b["Y"] < 2).ToList()) buildings.Remove(mountain);
            buildings.First(b => ((string)b["ImageName"]).Contains("主城"))["Y"] = 0;
            File.WriteAllText(file, map.ToJsonString());
            using (var run = Player("ivy"))
            {
                var screen = run.Client(Story("ivy", "click BtnGoFight\nwait 3\nscreen\n"), null, Path.Combine(dir, "Assembly-CSharp.dll"));
                Assert.Contains("AdventureView/DesStageName \"1-1.勇者启程\"", screen);
                Assert.DoesNotContain("GenerateMapData", run.ClientLog);
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void A_map_monster_falls_to_quick_attacks_and_souls_buy_titles_that_teach_magic()
    {
        using (var run = Player("vic"))
        {
            var screen = run.Client(Story("vic", "click BtnGoFight\nwait 3\n" + Tile(2, 0) + Tile(2, 1) + Tile(2, 2) +
                "wait 1\nclick AdGetPropView/MaskBg\n" + Repeat("click BtnAttack\nwait 2\n", 5) + "screen\n" +
                "click BtnTitle\nclick TitleActivateView/BtnAdd\nclick TitleActivateView/Title1\nclick TitleActivateView/BtnAdd\n" +
                "click TitleActivateView/Title0\nclick TitleActivateView/BtnAdd\nclick TitleActivateView/BtnAdd\nscreen\nclick TitleActivateView/BtnBack\n" +
                "click BtnMagic\nclick MagicBookView/Magic0\nscreen\n"));
            Assert.Contains("击败了<color=lime>食尸鬼</color>领导的队伍", screen);
            // Souls 20: the adventurer costs 5, the sage 8, the adventurer's second level 5; its
            // third (10) is refused.
            Assert.Contains("TitleActivateView/DesSoul \"2\"", screen);
            Assert.Contains("升级消耗灵魂:10", screen);
            // The sage taught the fire ball, which is cast in fights only: on the map the mana stays.
            Assert.Contains("MagicBookView/Magic0/DesName \"火球术\"", screen);
            Assert.Contains("小提示:魔法只能在战斗中使用", screen);
            Assert.Contains("MagicBookView/DesMp \"10\"", screen);
        }
    }

    [Fact]
    public void Beating_the_boss_the_elder_asks_for_clears_the_stage()
    {
        using (var run = Player("wen"))
        {
            var screen = run.Client(Story("wen", "click BtnGoFight\nwait 3\n" + Tile(2, 0) + Tile(2, 1) + Tile(2, 2) +
                "wait 1\nclick AdGetPropView/MaskBg\n" + Repeat("click BtnAttack\nwait 2\n", 5) + Tile(3, 2) + Tile(4, 2) +
                "wait 2\nscreen\nclick StoryDialogView/BtnClick\nwait 1\n" + Tile(3, 2) + Tile(3, 3) + Tile(3, 4) + Tile(4, 4) + "wait 2\n"));
            Assert.Contains("StoryDialogView/DesLeftContent \"北方出现了腐尸车首领,请击败它!\"", screen);
            // Left next to the boss, the adventure started again fights on.
            screen = run.Client(Story("wen", "click BtnGoFight\nwait 3\n" + Repeat("click BtnAttack\nwait 2\n", 6) + "click StoryDialogView/BtnClick\nwait 3\nscreen\n" +
                "click FightWinView/BtnBack\nwait 8\nclick ChapterDesShowView/MaskBg\nwait 3\nscreen\n"));
            Assert.Contains("PgOp 84 ", run.ServerLog);
            Assert.Contains("/DesCoin \"+100\"", screen);
            Assert.Contains("StoryGameView/DesChapterName \"1-1 勇者启程\"", screen.Substring(screen.IndexOf("click FightWinView/BtnBack")));
        }
    }

    [Fact]
    public void The_leader_goes_home_from_the_main_city_or_when_hunger_wipes_the_team_out()
    {
        using (var run = Player("xia"))
        {
            // The undead leader carries 3 food without the harvest blessing: the team starves.
            var screen = run.Client(Story("xia", "click BtnGoFight\nwait 3\n" + Tile(1, 1) + "click AdGetPropView/BtnOk\nwait 3\n" +
                "click BtnArrowGo\nclick BtnSetTitile\nclick Bless1\nclick BlessingPanel/BtnSelect\nclick BtnGoFight\nwait 3\n" +
                Repeat(Tile(0, 0) + Tile(1, 0), 8) + "screen\nclick AdGetPropView/MaskBg\nwait 3\nscreen\n"));
            Assert.Contains("缺少食物,部队的体力正在流失", screen);
            Assert.Contains("AdGetPropView/DesInfo \"队伍在冒险中被团灭了\"", screen);
            Assert.Equal(2, Count(run.ServerLog, "PgOp 85 "));
            Assert.Contains("StoryGameView/DesName \"不死族\"", screen.Substring(screen.IndexOf("click AdGetPropView/MaskBg")));
        }
    }

    [Fact]
    public void An_expedition_costs_its_goods_and_its_rewards_are_collected_when_it_ends()
    {
        using (var run = Player("yan"))
        {
            var screen = run.Client(Story("yan", "click BtnGoFar\nclick YuanZhengPanel/BtnStartYuanZheng\nwait 1\n" +
                "click BtnArrowGo\nclick BtnGoFar\nclick YuanZhengPanel/BtnStartYuanZheng\nscreen\n"));
            Assert.Equal(1, Count(run.ServerLog, "PgOp 88 "));
            Assert.Contains("TipsView/DesTips \"没有足够的骨头\"", screen);
            // The server's answer to the start: the human leader's expedition, over by now.
            run.EditRole("yan", r =>
            {
                var castles = JsonNode.Parse((string)r["CastleJson"]).AsArray();
                var leader = castles[0]["Leader"];
                leader["CurrentExpeditionId"] = "expedition00";
                leader["ExpeditionEndTime"] = "2020-01-01T00:00:00";
                r["CastleJson"] = castles.ToJsonString();
            });
            run.Returning("yan");
            screen = run.Client(Story("yan", "click BtnGetYuanZhengRewards\nclick YuanZhengPanel/BtnGetReward\nwait 1\nscreen\n"));
            Assert.Contains("PgOp 89 ", run.ServerLog);
            Assert.Contains("TipsView/DesTips \"奖励已领取\"", screen);
        }
    }

    /// <summary>A fight of the tutorial played by hand: the chariot runs up its file, the turn ends and it takes the enemy's king seat.</summary>
    const string Chariot = "click GridBlankMgr/0x8\nwait 3\nclick BtnRoundEnd\nwait 15\nclick GridBlankMgr/0x8\nclick GridBlankMgr/2x8\nwait 5\n" +
        "click FightWinView/BtnBack\nwait 3\n";

    [Fact]
    public void The_tutorial_guides_a_new_role_through_three_fights_the_castle_a_chest_and_the_tavern_until_story_mode_opens()
    {
        using (var run = new GameRun())
        {
            // The first fight: the guide's four taps take the chariot up its file and onto the enemy's king seat.
            var screen = run.Client(GameRun.Login("zoe", "pw") + "screen\nclick BtnGoStage\nwait 2\nclick BtnStart\nwait 25\n" +
                "click BtnClickPoint\nwait 1\nclick BtnClickPoint\nwait 15\nclick BtnClickPoint\nwait 1\nclick BtnClickPoint\nwait 5\nscreen\n" +
                "click FightWinView/BtnBack\nwait 3\nclick BtnStart\nwait 10\nclick GridBlankMgr/0x1\nscreen\nclick TutorialChaDetailView/BtnBack\n" + Chariot +
                "click BtnStart\nwait 10\nclick GridBlankMgr/0x1\n" + Chariot + "screen\nclick MapSelectView/BtnBack\nclick BtnCastle\nclick BtnCastleUpgrade\nwait 2\n" +
                "click CastleView/BtnBack\nwait 1\nscreen\nclick BtnTreasure\nclick TreasureItem0\nclick BtnJieSuo\nwait 3\nclick BtnOk\nclick TreasureView/BtnBack\n" +
                "click BtnGoStage\nwait 2\nclick BtnGoTavern\nclick TavernView/Item0\nclick BtnSelect\nwait 3\nscreen\n").Split("> screen");
            // The guide's first steps hide the shop and chests.
            Assert.Contains("TutorialView(Clone)/BtnClickPoint (button)", screen[1]);
            Assert.DoesNotContain("MainView/BtnGoShop", screen[1]);
            Assert.Contains("FightWinView/ObjWinPanel/DesNameEnemy \"<color=#00DFFFFF>(头目)</color>食尸鬼\"", screen[2]);
            // The second fight shows each unit's card when it is first chosen.
            Assert.Contains("TutorialChaDetailView/DesCharacter \"车兵\"", screen[3]);
            // Three wins over the tutorial's boss send the player to the castle, whose upgrade brings the shop back.
            Assert.Contains("{\\\"tutorialMan\\\":3}", run.ServerLog);
            Assert.DoesNotContain("MapSelectView/BtnStart", screen[4]);
            Assert.Contains("MainView/BtnGoShop (button)", screen[5]);
            // The chest opens and the tavern's first boss, 1号Boss, is chosen for the last guided fight.
            Assert.Equal(1, run.Sent(20));
            Assert.Contains("MapSelectView/DesManName \"<color=orange>(1号Boss)</color>腐尸车\"", screen[6]);
            Assert.Contains("MapSelectView/BtnStart (button)", screen[6]);
            Assert.DoesNotContain("Exception", run.ClientLog);
            // With the first boss beaten three times, opening story mode ends the guide.
            run.EditRole("zoe", r => r["WinBossCountJson"] = "{\"tutorialMan\":3,\"tavern01\":3}");
            Assert.Contains("StoryGameView/DesName", run.Client(Story("zoe", "screen\n")));
            Assert.DoesNotContain("TutorialView", run.Client(GameRun.Login("zoe", "pw") + "screen\n"));
        }
    }
}
