/*
 * These tests cover chests, the shop, tasks, friends, settings, ranks and the timed checks, each
 * in its own GameRun with a scripted client session. Post registers extra accounts by posting
 * straight to the server's /api/ path. Direct edits under ServerData/Accounts change a stored role
 * without a client. Most checks pair a tip or screen line with Sent, the count of one request code
 * over the whole run, so a refusal shows as a count that stayed low.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>Chests, the shop, tasks, friends, settings and the background checks, run from the start.</summary>
public class ShopTests
{
    /// <summary>Posts to the server stand-in as another client would.</summary>
    static void Post(GameRun run, string api, string body)
    {
        using (var http = new HttpClient())
        {
            // Wait blocks until the post completes, so each account exists before the next line
            // runs; the response is not read.
            http.PostAsync("http://127.0.0.1:" + run.ServerPort + "/api/" + api, new StringContent(body, Encoding.UTF8)).Wait();
        }
    }

    [Fact]
    public void A_queued_chest_opens_with_the_key_or_diamonds_but_not_without_enough_diamonds()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // TreasureItem1 shows a 200-diamond cost to open at once, and that open is refused.
            // TreasureItem0 is then opened and, after BtnOk, unlocked with BtnJieSuo. Those two
            // steps account for codes 16 and 20, once each.
            var screen = run.Client(GameRun.Login("bob", "pw") + "click BtnTreasure\nclick TreasureItem1\nscreen\nclick BtnLiJiKaiQi\nscreen\n" +
                "click TreasureItem0\nclick BtnLiJiKaiQi\nwait 3\nclick BtnOk\nclick TreasureItem0\nclick BtnJieSuo\nwait 3\nscreen\n");
            Assert.Contains("TreasureSubView/DesInfo \"开启可获得金币等奖励\\n立即开启需要<color=yellow>200</color>钻石\"", screen);
            Assert.Contains("TreasureSubView/DesCount \"宝箱数量:2\"", screen);
            Assert.Contains("TipsView/DesTips \"没有足够的钻石\"", screen);
            Assert.Equal(1, run.Sent(16));
            Assert.Equal(1, run.Sent(20));
            // The third dump, taken after the last wait, offers BtnOk again.
            Assert.Contains("TreasureView/BtnOk (button)", screen.Split("> screen")[3]);
        }
    }

    [Fact]
    public void The_shop_buys_refreshes_and_refuses_what_the_role_cannot_pay()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Four buy clicks over two tabs send code 43 only twice, and shopGoods01, priced 5000,
            // is never named. BtnRefresh sends code 13 once.
            var screen = run.Client(GameRun.Login("bob", "pw") + "click BtnGoShop\nscreen\nclick Goods0/BtnBuy\nclick Goods1/BtnBuy\n" +
                "click Tab2\nclick Goods1/BtnBuy\nclick Goods0/BtnBuy\nclick BtnRefresh\n");
            Assert.Contains("ShopView/Goods0/DesName \"圣痕短弓\"", screen);
            Assert.Contains("ShopView/Goods1/DesCost \"5000\"", screen);
            Assert.Equal(2, run.Sent(43));
            Assert.Equal(1, run.Sent(13));
            Assert.Contains("\"ShopItemId\":\"shopGoods00\"", run.Requests);
            Assert.DoesNotContain("shopGoods01", run.Requests);
        }
    }

    [Fact]
    public void Tasks_give_their_rewards_and_chests_open_only_past_their_points()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Task0's reward is taken. DayChest1 shows its points tip instead of opening. The
            // other chests are tried, and Task3's go button leads to the shop seen in the third
            // dump.
            var screen = run.Client(GameRun.Login("bob", "pw") + "click BtnTask\nclick Task0/BtnGet\nscreen\nclick DayChest1\nscreen\n" +
                "click DayChest0\nclick WeekChest0\nclick WeekChest1\nclick Task3/BtnGoFinish\nscreen\n");
            Assert.Contains("TaskView/Task0/DesTitle \"每日登录\"", screen);
            Assert.Contains("TipsView/RewardTips/DesName \"经验\"", screen);
            Assert.Contains("ItemInfoTips/DesLittleTipInfo \"活跃度50:金币x200\"", screen);
            Assert.Equal(1, run.Sent(25));
            Assert.Equal(1, run.Sent(27));
            Assert.Equal(1, run.Sent(45));
            Assert.Contains("\"ActivityId\":\"dailyactvity00\"", run.Requests);
            Assert.Contains("Canvas/AllViews/ShopView/BtnRefresh", screen.Split("> screen")[3]);
        }
    }

    [Fact]
    public void Friends_are_listed_found_added_and_gifted_and_deletes_stop_at_the_daily_limit()
    {
        using (var run = new GameRun())
        {
            foreach (var name in new[] { "ann", "cat", "dan", "eve" })
            {
                // Each name becomes an account through a code-1 request with LoginType 1 and the
                // name as Key1, before bob logs in.
                Post(run, "PgOp", new JObject { ["Code"] = 1, ["Json"] = "{\"LoginType\":1,\"Key1\":\"" + name + "\",\"Key2\":\"k\"}" }.ToString());
            }
            run.Returning("bob");
            var screen = run.Client(GameRun.Login("bob", "pw") + "click BtnFriend\nscreen\nclick Friend1/BtnGetReward\nclick Friend2/BtnTip\n" +
                "click Friend0/BtnAllowFriend\nclick Friend1/BtnDel\nscreen\nclick BtnGetAllRewards\n" +
                "click Friend2/BtnGive\nclick FriendGiveView/Tab1\nclick Bag0\nclick FriendGiveView/BtnGive\n" +
                "click State1\nclick Friend3/BtnAddFriend\ntype FriendView/InputField abc\nclick BtnFindFreind\nscreen\n" +
                "type FriendView/InputField 99999\nclick BtnFindFreind\nscreen\ntype FriendView/InputField 10002\nclick BtnFindFreind\nscreen\n");
            var screens = screen.Split("> screen");
            Assert.Contains("Friend0/DesName \"dan\"", screens[1]);
            Assert.Contains("Friend1/BtnGetReward (button)", screens[1]);
            Assert.Contains("Friend2/DesFriend \"好友\"", screens[1]);
            // After Friend1 is deleted, the second dump has no Friend1 entries left.
            Assert.DoesNotContain("Friend1/", screens[2]);
            Assert.Contains("Friend3/DesName \"eve\"", screens[3]);
            Assert.Contains("TipsView/DesTips \"格式错误\"", screens[3]);
            Assert.Contains("TipsView/DesTips \"找不到该玩家\"", screens[4]);
            // A numeric search that finds a player lists that one match as Friend0, after the text
            // input failed the format check and 99999 found nobody.
            Assert.Contains("Friend0/DesName \"cat\"", screens[5]);
            foreach (var code in new[] { 63, 64, 59, 57, 60, 65, 58, 56 })
            {
                Assert.Equal(1, run.Sent(code));
            }
            Assert.Equal(2, run.Sent(62));
            Assert.Contains("\"GiftType\":2,\"Gift2Guid\":\"equip-1\"", run.Requests);
            Assert.Equal(2, run.Sent(61));

            // At the day's limit of removals a friend stays.
            run.EditRole("bob", r => r["DelFriendNum"] = 5);
            // At DelFriendNum 5 the delete click is refused in the client, so code 60 stays at the
            // one delete from the first session.
            screen = run.Client(GameRun.Login("bob", "pw") + "click BtnFriend\nclick Friend1/BtnDel\nscreen\n");
            Assert.Contains("TipsView/DesTips \"今日删除好友达到上限\"", screen);
            Assert.Equal(1, run.Sent(60));
        }
    }

    [Fact]
    public void Settings_change_the_role_take_a_mail_send_feedback_and_keep_the_sound()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            var screen = run.Client(GameRun.Login("bob", "pw") + "click BtnSetting\nclick SettingView/BtnRole\nclick SettingRole/BtnIcon\nscreen\n" +
                "click Icon0\ntype SettingRole/InputField bobby\nclick SettingRole/BtnYes\nclick SettingView/BtnEmail\nclick Mail1/BtnSelf\n" +
                "click SettingView/BtnFeedback\nclick SettingFeedBack/BtnSend\ntype SettingFeedBack/InputField 很好玩\nclick SettingFeedBack/BtnSend\nscreen\n" +
                "click SettingView/BtnSetting\nclick SettingSubView/BtnMusic\n");
            var screens = screen.Split("> screen");
            // The id shown here, 10001, is also the prefix of the player's saved preference keys
            // checked below.
            Assert.Contains("SettingRole/DesId \"#ID:10001\"", screens[1]);
            Assert.Contains("SettingRole/InputField [input \"bob\"]", screens[1]);
            Assert.Contains("SettingFeedBack/InputField [input \"已发送\"]", screens[2]);
            Assert.Contains("\"Icon\":\"job0\",\"NickName\":\"bobby\"", run.Requests);
            Assert.Contains("\"MailId\":\"mail2\"", run.Requests);
            Assert.Equal(1, run.Sent(15));
            // The music switch is kept on the device in PlayerPrefs.json under a key prefixed with
            // the role id.
            var prefs = JObject.Parse(File.ReadAllText(Path.Combine(run.Folder, "PlayerData", "PlayerPrefs.json")));
            Assert.Equal("1", (string)prefs["10001_Music"]);
        }
    }

    [Fact]
    public void The_score_rank_of_a_tavern_boss_comes_from_the_server_and_the_boss_rank_waits_for_entries()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Entering the tavern posts a rank request for stage3, and the score rank lists bob's
            // own line. With no stage entries yet, the boss rank button is not on the tavern view.
            var screen = run.Client(GameRun.Login("bob", "pw") + "click BtnGoStage\nwait 2\nclick BtnGoTavern\nscreen\n" +
                "click TavernView/Item0\nclick BtnRankScore\nscreen\n");
            var tavern = screen.Split("> screen")[1];
            Assert.Contains("RankView/DesRewardTip0 \"钻石x50.金币x500.\"", screen);
            Assert.Contains("RankView/RankItemSelf/DesName \"bob\"", screen);
            Assert.Contains("\"Stage\":\"stage3\"", run.Requests);
            Assert.Equal(1, run.Sent(12));
            Assert.Contains("TavernView/BtnRankScore (button)", tavern);
            Assert.DoesNotContain("BtnRankBoss", tavern);

            // Once another player has cleared a stage, the progress rank sent at login has an entry.
            run.Returning("ann");
            // ann's stored role is edited in her account file directly, while bob's goes through
            // EditRole.
            var file = Path.Combine(run.Folder, "ServerData", "Accounts", "ann.json");
            var account = JObject.Parse(File.ReadAllText(file));
            account["Role"]["MaxStage"] = 2;
            account["Role"]["MaxStageScore"] = 900;
            account["Role"]["MaxStageHerosJson"] = "[{\"GuidId\":\"hero003\",\"Count\":2,\"Star\":1}]";
            File.WriteAllText(file, account.ToString());
            run.EditRole("bob", r => { r["MaxStage"] = 1; r["MaxStageScore"] = 500; });
            screen = run.Client(GameRun.Login("bob", "pw") + "click BtnGoStage\nwait 2\nclick BtnGoTavern\nclick BtnRankBoss\nscreen\n");
            Assert.Contains("RankView/Rank0/DesName \"ann\"", screen);
            Assert.Contains("RankView/Rank0/DesScore \"900\"", screen);
            Assert.Contains("RankView/Rank0/DesBossNum \"1号Boss\"", screen);
            // ann's 900 beats bob's 500, so she is Rank0 and bob's own line reads rank 2. Her team
            // count 2 comes from the Count in MaxStageHerosJson.
            Assert.Contains("RankView/RankItemSelf/DesRank \"2\"", screen);
            Assert.Contains("RankView/Rank0/Team0/DesCountTextPro \"2\"", screen);
            Assert.DoesNotContain("Viewitems==0", run.ClientLog);
            Assert.Equal(5, run.Sent(11));
        }
    }

    [Fact]
    public void A_returning_role_runs_each_background_check_once()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // A week later, with some power and fatigue spent.
            var file = Path.Combine(run.Folder, "ServerData", "Accounts", "bob.json");
            var account = JObject.Parse(File.ReadAllText(file));
            var role = (JObject)account["Role"];
            foreach (var time in new[] { "PowerUpdateTime", "FatigueUpdateTime", "FreeChestUpdateTime", "TaskUpdateTime", "WeeklyActivityUpdateTime", "NeutralUpdateTime", "ShopUpdateTime" })
            {
                // Every listed update time is set eight days back in the stored format, so each
                // timed check is due at login.
                role[time] = DateTime.UtcNow.AddDays(-8).ToString("yyyy-MM-ddTHH:mm:ss");
            }
            role["Power"] = 20;
            role["Fatigue"] = 20;
            File.WriteAllText(file, account.ToString());
            // The long waits give any check time to fire again; each code below still counting one
            // shows none repeated.
            var screen = run.Client(GameRun.Login("bob", "pw") + "wait 20\nscreen\nclick BtnGoShop\nwait 2\nscreen\nclick BtnClose\nclick BtnTask\nwait 20\nclick BtnBack\nwait 300\n");
            Assert.Contains("MainView/DesPower \"20/30\"", screen);
            // The restock done, the shop counts down to the next one.
            Assert.Contains("ShopView/DesTime \"23:59:5", screen);
            foreach (var code in new[] { 22, 23, 14, 69, 44, 26, 46, 48 })
            {
                Assert.Equal(1, run.Sent(code));
            }
        }
    }
}
