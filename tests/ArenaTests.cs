/*
 * Drives the arena through scripted client sessions. Each test builds a GameRun, edits the stored
 * role where it needs to (boss wins, level, diamonds, battle count, shop fields) and runs a text
 * script of clicks, waits and screen dumps. It then checks the dumped text, the server log, the
 * requests and per-code send counts. Splitting the output on "> screen" makes s[1] the first dump,
 * s[2] the second, and so on.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The arena (main view tab 3): its opponents and their refresh, the win-count chests, a challenge
/// fought on the client, the arena rank and the arena shop, run from the start.
/// </summary>
public class ArenaTests
{
    /// <summary>
    /// Prefix that arena view elements carry in screen dumps; assertions join it to an element
    /// name.
    /// </summary>
    const string View = "Canvas/AllViews/ArenaView/";

    /// <summary>Logs in and opens the arena, then the lines.</summary>
    static string Arena(string lines)
    {
        // Always logs in as ann, the account that Player and every EditRole call here change.
        return GameRun.Login("ann", "pw") + "click Tab3\nclick BtnGoStage\nwait 1\n" + lines;
    }

    /// <summary>A new account whose first boss is beaten three times, which opens the arena.</summary>
    static GameRun Player(Action<JsonNode> edit = null)
    {
        var run = new GameRun();
        run.Returning("ann");
        run.EditRole("ann", r =>
        {
            r["WinBossCountJson"] = "{\"tavern01\":3}";
            // Runs inside the same EditRole call, after the boss-win count is set, so a caller can
            // add or override fields; a null edit is skipped.
            edit?.Invoke(r);
        });
        return run;
    }
    [Fact]
    public void The_arena_opens_after_three_boss_wins_refreshes_its_opponents_for_diamonds_and_claims_a_reached_chest()
    {
        using (var run = new GameRun())
        {
            // Before any role edit the arena is refused with the boss tip and no ArenaView element
            // appears.
            var screen = run.Client(Arena("screen\n"));
            Assert.Contains("TipsView/DesTips \"通关第1个boss开启\"", screen);
            Assert.DoesNotContain("ArenaView", screen);
            run.EditRole("ann", r => r["WinBossCountJson"] = "{\"tavern01\":3}");
            // Chest 0 is taken and chest 2 needs 6 wins; chest 1 needs the 3 won.
            var s = run.Client(Arena("screen\nclick Chest0\nclick Chest2\nclick Chest1\nclick BtnRefresh\nwait 1\n")).Split("> screen");
            Assert.Contains(View + "Man0/DesName \"墓园守夜人\"", s[1]);
            Assert.Contains(View + "Man1/DesName \"20002\"", s[1]);
            Assert.Contains(View + "DesTargetMan \"墓园守夜人\\n实力:<color=lime>战力碾压</color>\\n积分:40\"", s[1]);
            Assert.Contains(View + "Team1/DesCount \"Lv.2\"", s[1]);
            Assert.Contains(View + "DesChallengeCount \"4\"", s[1]);
            Assert.Contains(View + "DesRefreshCost \"10\"", s[1]);
            // Three chest clicks yield one code 94 request, naming arenaReward01; the refresh
            // yields one code 90.
            Assert.Equal(1, run.Sent(94));
            Assert.Contains("{\"RewardGuid\":\"arenaReward01\"", run.Requests);
            Assert.Equal(1, run.Sent(90));
            // With 5 diamonds against the refresh cost of 10 shown above, the refresh is refused
            // on the client and the code 90 count stays at one.
            run.EditRole("ann", r => r["Diamond"] = 5);
            screen = run.Client(Arena("click BtnRefresh\nscreen\n"));
            Assert.Contains("TipsView/DesTips \"钻石不足\"", screen);
            Assert.Equal(1, run.Sent(90));
        }
    }

    [Fact]
    public void An_opponent_is_beaten_in_a_client_fight_once_and_the_daily_limit_refuses_more()
    {
        // Level 5 is applied through Player's edit, in the same call that sets the boss wins.
        using (var run = Player(r => r["Lv"] = 5))
        {
            var s = run.Client(Arena("click Man2\nclick BtnSelect\nscreen\nclick Man1\nclick BtnSelect\nwait 2\nscreen\n" +
                "click BtnStart\nwait 5\nclick BtnAutoFight\nwait 60\nscreen\nclick FightWinView/BtnBack\nwait 3\nscreen\n")).Split("> screen");
            // Man2 is refused as already beaten; Man1 opens the fight selection for 20002, and the
            // auto fight is won within the 60 waited.
            Assert.Contains("TipsView/DesTips \"已经战胜这个对手了\"", s[1]);
            Assert.Contains("MapSelectView/DesManName \"20002\"", s[2]);
            Assert.Contains("FightWinView/ObjWinPanel/DesNameEnemy \"ID:20002\"", s[3]);
            Assert.Contains("ObjWinPanel/Reward0/DesName \"银币\"", s[3]);
            Assert.Contains("ObjWinPanel/Reward0/DesCount \"10\"", s[3]);
            Assert.Contains(View + "BtnSelect (button)", s[4]);
            var sent = run.Requests;
            // Codes 92 and 91 both name arena-role-2; 91 also carries the won result.
            Assert.Contains("{\"Code\":92,\"Json\":\"{\"TargetOpponentGuid\":\"arena-role-2\"", sent);
            Assert.Contains("{\"Code\":91,\"Json\":\"{\"TargetOpponentGuid\":\"arena-role-2\",\"Result\":true", sent);
            Assert.Equal(1, run.Sent(96));
            // With ArenaBattleCount at 5 the remaining count shows 0 and the select is refused, so
            // code 92 is still sent once.
            run.EditRole("ann", r => r["ArenaBattleCount"] = 5);
            var screen = run.Client(Arena("click Man1\nclick BtnSelect\nscreen\n"));
            Assert.Contains(View + "DesChallengeCount \"0\"", screen);
            Assert.Contains("TipsView/DesTips \"今日挑战次数已经用完\"", screen);
            Assert.Equal(1, run.Sent(92));
        }
    }

    [Fact]
    public void The_arena_rank_shows_the_own_team_and_the_arena_shop_sells_for_arena_coin_refreshes_and_restocks()
    {
        using (var run = Player())
        {
            var s = run.Client(Arena("click BtnRank\nwait 1\nscreen\nclick RankView/BtnBack\nclick BtnGoShop\nwait 1\nscreen\n" +
                "click Goods1/BtnBuy\nclick Goods0/BtnBuy\nclick Tab1\nclick Goods1/BtnBuy\nclick BtnRefresh\nclick ShopView/BtnClose\nwait 1\nscreen\n")).Split("> screen");
            Assert.Contains("RankItemSelf/DesScore \"30\"", s[1]);
            Assert.Contains("RankItemSelf/Team3/DesCountTextPro \"Lv.5\"", s[1]);
            Assert.Equal(1, run.Sent(95));
            Assert.Contains("ShopView/DesCoin \"100\"", s[2]);
            Assert.Contains("ShopView/Goods0/DesCost \"60\"", s[2]);
            Assert.Contains("ShopView/Goods1/DesName \"圣痕长弓\"", s[2]);
            Assert.DoesNotContain("ShopView/Tab2", s[2]);
            // The bow at 300 and the sold rune are refused; the bow at 60 is bought.
            Assert.Equal(1, run.Sent(71));
            Assert.Contains("{\"ShopItemId\":\"shopEquip00\"", run.Requests);
            Assert.Equal(1, run.Sent(66));
            Assert.Contains(View + "BtnGoShop (button)", s[3]);
            run.EditRole("ann", r =>
            {
                r["Diamond"] = 5;
                // An update time long past leads to one code 67 request on opening the shop, and
                // DesTime counts down from just under 24 hours; the refresh is refused for
                // diamonds, leaving code 66 at one.
                r["ShopArenaUpdateTime"] = "2000-01-01T00:00:00";
            });
            var screen = run.Client(Arena("click BtnGoShop\nwait 2\nclick BtnRefresh\nscreen\n"));
            Assert.Contains("TipsView/DesTips \"钻石不足\"", screen);
            Assert.Contains("ShopView/DesTime \"23:59:5", screen);
            Assert.Equal(1, run.Sent(67));
            Assert.Equal(1, run.Sent(66));

            // The arena shop's refreshes used up, its button goes, whatever the normal shop's count.
            run.EditRole("ann", r => r["TodayShopArenaRefreshTimes"] = 3);
            screen = run.Client(Arena("click BtnGoShop\nwait 1\nscreen\n"));
            // The goods still show; only the refresh button is gone.
            Assert.Contains("ShopView/Goods0/DesCost \"60\"", screen);
            Assert.DoesNotContain("ShopView/BtnRefresh", screen);
        }
    }
}
