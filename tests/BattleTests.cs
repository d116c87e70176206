using System.IO;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Stage battles: the stage screen, the boss, the team and its formation, fights won and lost on
/// the client, the in-fight controls, the sweep of a cleared boss and the ad for double rewards.
/// </summary>
public class BattleTests
{
    const string Map = "Canvas/AllViews/MapSelectView/";
    const string Win = "Canvas/AllViews/FightWinView/";
    /// <summary>
    /// The wait gives the fight time to start before the taps and controls that follow.
    /// </summary>
    const string Start = "click BtnStart\nwait 5\n";

    static string Enter()
    {
        return GameRun.Login("bob", "pw") + "click BtnGoStage\nwait 2\n";
    }

    /// <summary>What the last "screen" printed.</summary>
    static string Last(string output)
    {
        // Throws if the output holds no "> screen" at all, since the index is then -1.
        return output.Substring(output.LastIndexOf("> screen"));
    }

    static int Count(string text, string part)
    {
        // The part is escaped so it is counted literally; matches are counted without overlap.
        return Regex.Matches(text, Regex.Escape(part)).Count;
    }
    [Fact]
    public void The_stage_screen_shows_boss_and_team_and_a_cleared_boss_picked_in_the_tavern_is_kept_and_swept_while_power_lasts()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            var screen = run.Client(Enter() + "screen\nclick BtnGoTavern\nscreen\n");
            Assert.Contains(Map + "DesManName \"<color=orange>(1号Boss)</color>腐尸车\"", screen);
            Assert.Contains(Map + "DesStage \"0\"", screen);
            Assert.Contains(Map + "Teamer1/DesCount \"x5\"", screen);
            // Past the tutorial's boss the tavern opens the first one.
            Assert.Contains("TavernView/Item0/DesName \"<color=#00DFFFFF>(头目)</color>腐尸车\"", Last(screen));
            Assert.DoesNotContain("Item1/DesName", Last(screen));
            // tavern02 counted as won makes the second boss selectable in the tavern, where it is
            // then picked as Item1.
            run.EditRole("bob", r => r["WinBossCountJson"] = "{\"tavern01\":1,\"tavern02\":3}");
            screen = run.Client(Enter() + "click BtnGoTavern\nscreen\nclick TavernView/Item1\nclick BtnSelect\nwait 3\nclick BtnStart\nscreen\nclick BtnQuickMore\nscreen\n");
            Assert.Contains("TavernView/Item0/DesName \"<color=#EB2DFFFF>(领主)</color>炎魔\"", screen);
            Assert.Contains(Map + "DesManName \"<color=orange>(2号Boss)</color>影刃\"", screen);
            Assert.Contains(Map + "DesStage \"通关\"", screen);
            Assert.Contains(Map + "ObjPanelQuickFight/QuickReward3/DesCount \"900\"", screen);
            Assert.Contains("DesTips \"成功扫荡,奖励已获得\"", Last(screen));
            // With no power, both the sweep and the normal fight are refused with a tip.
            run.EditRole("bob", r => r["Power"] = 0);
            screen = run.Client(Enter() + "screen\nclick BtnStart\nclick BtnQuickMore\nclick BtnNormalFight\nscreen\n");
            Assert.Contains(Map + "DesManName \"<color=orange>(2号Boss)</color>影刃\"", screen);
            Assert.Contains("DesTips \"体力不足\"", Last(screen));
            // Exactly one sweep (op 73) reaches the server, and no fight result (op 81) does.
            Assert.Single(Regex.Matches(run.ServerLog, "PgOp 73 "));
            Assert.DoesNotContain("PgOp 81", run.ServerLog);
        }
    }

    [Fact]
    public void The_team_takes_a_new_leader_first_and_five_at_most_and_keeps_it_and_its_formation()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // The leader (hero003) leaves; the first pick, hero012 (x2), leads; hero003 comes back
            // fifth; a sixth pick is refused.
            var screen = run.Client(Enter() + "click BtnEditor\nclick TeamItem0\nclick BagItem5\nclick BagItem0\nclick BagItem0\n" +
                "click BtnSetPos\nclick BtnStore\nclick EditorTeamView/BtnBack\nwait 1\nscreen\n");
            Assert.Contains(Map + "Teamer0/DesCount \"x2\"", screen);
            Assert.Contains(Map + "Teamer1/DesCount \"x5\"", screen);
            // The team is kept on the client, in PlayerPrefs, not sent to the server.
            var prefs = File.ReadAllText(Path.Combine(run.Folder, "PlayerData", "PlayerPrefs.json"));
            Assert.Contains("-king-Normal-Hum\": \"hero012\"", prefs);
            // Seat entries are joined with a ';' after each, including the last.
            Assert.Contains("-seat-Normal-Hum\": \"hero000;hero017;hero002;hero003;\"", prefs);
            // Two BtnChangeTeam clicks go from the custom team to formation 1; emptying the team
            // then refuses BtnStart.
            screen = run.Client(Enter() + "screen\nclick BtnChangeTeam\nclick BtnChangeTeam\nscreen\n" +
                "click BtnEditor\nclick TeamItem0\nclick TeamItem1\nclick TeamItem1\nclick TeamItem1\nclick TeamItem1\nclick EditorTeamView/BtnBack\nclick BtnStart\nscreen\n");
            Assert.Contains(Map + "Teamer0/DesCount \"x2\"", screen);
            Assert.Contains(Map + "DesTeamMode \"自定义\"", screen);
            Assert.Contains(Map + "DesTeamMode \"阵型1\"", screen);
            Assert.Contains("DesTips \"至少上阵一名英雄\"", Last(screen));
            Assert.DoesNotContain("PgOp 81", run.ServerLog);
        }
    }

    [Fact]
    public void Taps_move_and_attack_and_the_auto_fight_wins_the_stage_with_its_star_rewards_and_no_ad_and_moves_on()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            run.EditRole("bob", r => r["Lv"] = 5);
            // The soldier steps forward; the cannon leaves its seat to fire past the knight.
            var screen = run.Client(Enter() + Start + "click GridBlankMgr/2x2\nclick GridBlankMgr/2x3\nwait 2\n" +
                "click GridBlankMgr/2x0\nclick GridBlankMgr/1x7\nwait 4\nscreen\nclick BtnAutoFight\nwait 150\nscreen\nclick BtnAds\nwait 3\nscreen\n" +
                "click FightWinView/BtnBack\nwait 3\nscreen\n");
            // Only the output from before the auto fight, so the asserts below check what the taps
            // alone did.
            var fight = screen.Substring(0, screen.IndexOf("> click BtnAutoFight"));
            Assert.Contains("EnemyHud1/DesHp", fight);
            Assert.DoesNotContain("EnemyHud1/DesHp \"652\"", fight);
            Assert.Contains("/DesCount \"远隔攻击\"", fight);
            Assert.Contains("\"Win\\\":true,\\\"StageGuid\\\":\\\"stage1\\\"", run.ClientLog);
            Assert.Contains("PgOp 81 ", run.ServerLog);
            Assert.Contains(Win + "ObjWinPanel/Reward2/DesName \"钻石\"", screen);
            // No ad plays off a phone: the SDK manager says so again and the rewards stay single.
            Assert.Equal(2, Count(run.ClientLog, "TGSDKMgr 初始化未完成"));
            Assert.Equal(2, Count(screen, Win + "ObjWinPanel/DesCoin \"+100\""));
            // The win counts for the boss: its first star shows and the next stage is up.
            Assert.DoesNotContain("Exception", run.ClientLog);
            Assert.Contains(Map + "DesStage \"1\"", Last(screen));
        }
    }

    [Fact]
    public void The_fight_controls_end_the_turn_show_the_skills_refuse_auto_fight_and_give_up_as_a_loss()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Each BtnRoundEnd wait leaves the enemy's turn time to play out before the next turn
            // is ended.
            var screen = run.Client(Enter() + Start + "click BtnAutoFight\nclick GridBlankMgr/2x2\nclick BtnShowSkill\nscreen\n" +
                "click FightHeroDetailView/BtnBack\nclick BtnRoundEnd\nwait 15\nclick BtnRoundEnd\nwait 15\nclick BtnRoundEnd\nwait 15\nclick BtnRoundEnd\nwait 20\nscreen\nclick BtnSetting\nclick BtnNo\nclick BtnSetting\nclick BtnYes\nwait 3\nscreen\n" +
                "click FightWinView/BtnBack\nwait 3\nscreen\n");
            // Bob is below level 5 here, so the BtnAutoFight click only gives this tip.
            Assert.Contains("DesTips \"主角等级达到5级解锁,可通过每日任务获取主角经验\"", screen);
            Assert.Contains("FightHeroDetailView/DesName \"小怪 铁卫\"", screen);
            Assert.Contains("(天赋技)</color> 每次受击防御+", screen);
            // Four turns on, the king still holds its seat and the fight goes on.
            var turns = screen.Substring(screen.IndexOf("> wait 20"));
            Assert.DoesNotContain("DesSpdVs", turns);
            Assert.Contains("FightView/BtnRoundEnd (button)", turns);
            // Giving up sends exactly one loss (op 82) and a result with Win false.
            Assert.Single(Regex.Matches(run.ServerLog, "PgOp 82 "));
            Assert.Contains("\"Win\\\":false", run.ClientLog);
            Assert.Contains(Win + "ObjLostPanel/DesLostNameE \"<color=#00DFFFFF>(头目)</color>腐尸车\"", screen);
            Assert.Contains(Map + "BtnStart (button)", Last(screen));
        }
    }
}
