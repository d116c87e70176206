/*
 * Each test scripts one client session of player input and reads back the text dump of the screen.
 * The test prepares the named account with Returning, logs in with GameRun.Login, then sends
 * click, type and screen commands. Splitting the output at "> screen" leaves everything before the
 * first dump at index 0. Each later part holds one dump plus the echo and "!" notes of the
 * commands after it. Requests and Sent report what the client posted, counted across every client
 * of the same run. EditRole changes the stored role between clients, so the next login sees it.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Heroes, equipment, runes, castles and races, from the main view as a player goes.</summary>
public class HeroTests
{
    [Fact]
    public void The_hero_view_pages_through_the_heroes_and_shows_the_selected_one()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Page one opens with a hero already selected, dumped in s[1]. Clicking slot Hero1
            // replaces the details in s[2]. Turning the page moves the counter from 1/3 to 2/3 and
            // shows a hero of page two in s[3].
            var s = run.Client(GameRun.Login("bob", "pw") + "click BtnHero\nscreen\nclick Hero1\nscreen\nclick BtnNextPage\nscreen\n").Split("> screen");
            Assert.Contains("HeroView/BagMgr/DesPage \"1/3\"", s[1]);
            Assert.Contains("HeroView/DesName \"精英 炮手\"", s[1]);
            Assert.Contains("HeroView/DesLv \"lv.5\"", s[1]);
            // Two stars add 0.2 of the top Hp 800 to the base 200 and five levels' 50.
            Assert.Contains("HeroView/DesHp \"410\"", s[1]);
            Assert.Contains("HeroView/Skill0 \"远隔攻击\"", s[1]);
            Assert.Contains("HeroView/Equip1Skill1 \"致命必杀:10\"", s[1]);
            Assert.Contains("HeroView/DesRuneSkill1 \"专守防御:5\"", s[1]);
            Assert.Contains("HeroView/DesName \"精英 骑士\"", s[2]);
            Assert.Contains("HeroView/BagMgr/DesPage \"2/3\"", s[3]);
            Assert.Contains("HeroView/DesName \"小怪 号手\"", s[3]);
        }
    }

    [Fact]
    public void Gear_and_runes_are_changed_but_not_on_a_hired_hero()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // The hired hero on page two is tried first. Then Item1 is equipped on Hero1 there,
            // and back on page one the gear is removed and a rune set. Slot buttons count from 1
            // but requests from 0: BtnEquip1 posts EquipIndex 0, BtnRune1 posts RuneIndex 0, and
            // the removal posts EquipId null.
            var s = run.Client(GameRun.Login("bob", "pw") + "click BtnHero\nclick BtnNextPage\nclick Hero2\nclick BtnEquip1\nscreen\n" +
                "click Hero1\nclick BtnEquip1\nclick ItemSelectView/BagMgr/Item1\nscreen\nclick ItemSelectView/BtnEquip\n" +
                "click BtnLastPage\nclick BtnEquip1\nclick BtnUnEquip\nclick BtnRune1\nclick ItemSelectView/BtnEquip\nscreen\n").Split("> screen");
            Assert.Contains("TipsView/DesTips \"雇佣的英雄不能装备武器和铭文\"", s[1]);
            Assert.DoesNotContain("Canvas/AllViews/ItemSelectView", s[1]);
            Assert.Contains("ItemSelectView/ReplaceItem/DesName \"混沌锈剑\"", s[2]);
            // BtnLastPage brings the details back to page one's hero, the hero-4 named by the
            // unequip and rune requests.
            Assert.Contains("HeroView/DesName \"精英 炮手\"", s[3]);
            var sent = run.Requests;
            Assert.Contains("\"HeroId\":\"hero-6\",\"EquipId\":\"equip-4\",\"EquipIndex\":0", sent);
            Assert.Contains("\"HeroId\":\"hero-4\",\"EquipId\":null,\"EquipIndex\":0", sent);
            Assert.Contains("\"HeroId\":\"hero-4\",\"RuneIndex\":0,\"RuneId\":\"rune-2\"", sent);
            Assert.DoesNotContain("\"HeroId\":\"hero-7\"", sent);
            // Code 33 counts two, matching the two EquipId requests, and code 32 counts one, for
            // the one RuneId request, so the click on the hired hero posted nothing.
            Assert.Equal(2, run.Sent(33));
            Assert.Equal(1, run.Sent(32));
        }
    }

    [Fact]
    public void A_heros_pieces_show_their_move_ranges()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // A cell of the 5x5 range grid shows when it can be reached: a knight's jump from the
            // centre reaches Move23 (3, 4), a foot soldier's step Move17 (2, 3).
            var s = run.Client(GameRun.Login("bob", "pw") + "click BtnHero\nclick Hero1\nclick BtnCharacter\nclick Move23\nscreen\n" +
                "click ChessSelectView/Tab1\nclick Move23\nclick Move17\nscreen\nclick ChessSelectView/BtnBack\nscreen\n" +
                "click BtnNextPage\nclick Hero0\nclick BtnCharacter\nclick ChessSelectView/Tab1\nscreen\n").Split("> screen");
            Assert.Contains("ChessSelectView/DesCharactName \"骑兵\"", s[1]);
            // A reachable cell shows but takes no click. The knight's Move23 gives that note
            // before the first dump, so it sits in s[0]. After the switch to the foot soldier's
            // tab, Move23 is gone from the scene and Move17 shows instead, so those notes land in
            // s[1].
            Assert.Contains("! nothing at Move23 takes a click", s[0]);
            Assert.Contains("ChessSelectView/DesCharactName \"步兵\"", s[2]);
            Assert.Contains("! no active object at Move23", s[1]);
            Assert.Contains("! nothing at Move17 takes a click", s[1]);
            Assert.Contains("HeroView/DesName \"精英 骑士\"", s[3]);
            // The level-2 horn player's second piece unlocks at level 3: its tab keeps the first.
            Assert.Contains("ChessSelectView/DesCharactName \"谋士\"", s[4]);
        }
    }

    [Fact]
    public void Equipment_is_upgraded_when_below_the_top_level_with_stones_enough()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            var s = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnEquip\nclick EquipView/BtnForge\nscreen\n" +
                "click EquipView/BagMgr/BtnNextPage\nclick EquipView/BtnForge\nscreen\nclick EquipView/BagMgr/BtnLastPage\nclick Equip2\nclick EquipView/BtnForge\nscreen\n").Split("> screen");
            // The first two forge clicks fail for different reasons and neither shows the success
            // tip. The selected bow has no stones, and the sword on page two is at its top level,
            // shown by the Max name and the ∞ cost. Only the third click, on page one's Equip2,
            // sends code 38.
            Assert.Contains("EquipView/DesName \"圣痕神弓\"", s[1]);
            Assert.Contains("EquipView/DesStone \"0\"", s[1]);
            Assert.Contains("EquipView/DesFname \"混沌锈剑剑Max\"", s[2]);
            Assert.Contains("EquipView/DesCostCoin \"∞\"", s[2]);
            Assert.DoesNotContain("强化成功", s[1] + s[2]);
            Assert.Contains("EquipView/DesName \"圣痕短弓\"", s[3]);
            Assert.Contains("TipsView/DesTips \"强化成功\"", s[3]);
            Assert.Equal(1, run.Sent(38));
            Assert.Contains("EquipUpgrade</color> \n {\"Code\":38,\"Json\":\"{\"EquipId\":\"equip-1\"", run.Requests);
            // As the server holds it after the upgrade: level 1 adds a tenth of the bow's attack 8.
            run.EditRole("bob", r => r["Equip"][0]["Lv"] = 1);
            // A fresh login reads the edited role, so the name gains +1 and the detail shows the
            // raised attack.
            var up = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnEquip\nclick Equip2\nscreen\n");
            Assert.Contains("EquipView/DesFname \"圣痕短弓弓+1\"", up);
            // 8 plus a tenth of 8 is 8.8, shown as +9.
            Assert.Contains("EquipView/Item/DesAtk \"+9\"", up);
        }
    }

    [Fact]
    public void Rare_equipment_is_sold_only_once_confirmed()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Equip2 is sold at once with no dialog. The rare Equip0 asks first: BtnNo closes the
            // dialog with no request, and BtnYes on the second try sends it. That makes two
            // code-37 requests, naming equip-1 and equip-5.
            var s = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnEquip\nclick Equip2\nclick EquipView/BtnSell\n" +
                "click Equip0\nclick EquipView/BtnSell\nscreen\nclick DialogPanelView/BtnNo\nclick EquipView/BtnSell\nclick DialogPanelView/BtnYes\nscreen\n").Split("> screen");
            Assert.Contains("DialogPanelView/DesInfo \"这个武器比较稀有,确定需要进行分解吗?\"", s[1]);
            Assert.DoesNotContain("DialogPanelView", s[2]);
            Assert.Equal(2, run.Sent(37));
            var sent = run.Requests;
            Assert.Contains("\"Code\":37,\"Json\":\"{\"EquipId\":\"equip-1\"", sent);
            Assert.Contains("\"Code\":37,\"Json\":\"{\"EquipId\":\"equip-5\"", sent);
        }
    }

    [Fact]
    public void Equipment_is_crafted_with_the_stones_of_its_rarity()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            var s = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnEquip\nclick EquipView/BtnGoMake\nclick EquipMakeView/Make0\nclick BtnMake\nscreen\n" +
                "click BtnMaskClose\nclick EquipMakeView/BtnRare\nclick EquipMakeView/Make0\nclick BtnMake\nscreen\n").Split("> screen");
            // In the first rarity, Make0 opens its detail but the craft is refused with a resource
            // tip. After BtnRare, the second rarity's Make0 is made and shown as a reward, the
            // only code-36 request.
            Assert.Contains("EquipMakeSubView/DesName \"圣痕长弓\"", s[1]);
            Assert.Contains("TipsView/DesTips \"资源不足\"", s[1]);
            Assert.Contains("EquipMakeView/Make0/DesName \"圣痕短弓弓 - 圣痕短弓\"", s[2]);
            Assert.Contains("TipsView/RewardTips/DesName \"圣痕短弓\"", s[2]);
            Assert.Equal(1, run.Sent(36));
            Assert.Contains("\"MakeId\":\"equip00\"", run.Requests);

            // At castle level 5 the rarity button goes round three rarities; back at the third,
            // only its one bow shows, none of the second rarity's three.
            run.EditRole("bob", r =>
            {
                // CastleJson is a JSON string nested in the role, so it is parsed, the first
                // castle's Lv is set, and it is written back as a string.
                var castles = System.Text.Json.Nodes.JsonNode.Parse((string)r["CastleJson"]);
                castles[0]["Lv"] = 5;
                r["CastleJson"] = castles.ToJsonString();
            });
            var round = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnEquip\nclick EquipView/BtnGoMake\n" +
                "click EquipMakeView/BtnRare\nclick EquipMakeView/BtnRare\nclick EquipMakeView/BtnRare\nscreen\n");
            Assert.Contains("EquipMakeView/Make0/DesName \"圣痕神弓弓 - 圣痕神弓\"", round);
            Assert.DoesNotContain("EquipMakeView/Make1", round);
        }
    }

    [Fact]
    public void Runes_are_reforged_sold_and_made_up_to_the_castle_level()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            var s = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnRune\nscreen\nclick RuneView/BtnForge\nclick Rune2\nclick RuneView/BtnSell\n" +
                "click RuneView/BtnGoMake\nclick RuneMakeView/Make0\nscreen\nclick RuneMakeSubView/BtnMake\nclick RuneMakeView/Race1\nclick RuneMakeView/Make1\nscreen\n").Split("> screen");
            // Only the opening rune view is dumped. The forge, the choice of Rune2 and the sale
            // are checked through the requests of codes 41 and 42.
            Assert.Contains("RuneView/DesName \"圣痕B (2号)\"", s[1]);
            Assert.Contains("RuneView/DesTitle \"祭司\"", s[1]);
            // The craft shows the price it charges: the rune's own coin and stones.
            Assert.Contains("RuneMakeSubView/DesCostCoin \"150\"", s[2]);
            Assert.Contains("RuneMakeSubView/DesCostRuneStone \"2\"", s[2]);
            // The second race's Make1 needs castle level 3. Its lock text shows, and the click
            // opens no sub view, so the first craft stays the only code 40.
            Assert.Contains("RuneMakeView/Make1/PanelLock/DesLimit \"需要城堡3级才能制作\"", s[3]);
            Assert.DoesNotContain("RuneMakeSubView", s[3]);
            var sent = run.Requests;
            Assert.Contains("\"Code\":42,\"Json\":\"{\"RuneId\":\"rune-2\"", sent);
            Assert.Contains("\"Code\":41,\"Json\":\"{\"RuneId\":\"rune-1\"", sent);
            Assert.Contains("\"Code\":40,\"Json\":\"{\"MakeId\":\"rune00\"", sent);
            Assert.Equal(1, run.Sent(40));
        }
    }

    [Fact]
    public void Castles_upgrade_recruit_within_their_limits_and_pay_income_when_due()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            var s = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnCastle\nclick BtnCastleUpgrade\nscreen\n" +
                "click Hero0/PanelNormal/BtnBuy\nscreen\nclick Hero3/PanelNormal/BtnBuy\nscreen\nclick Hero2/PanelNormal/BtnBuy\nscreen\n" +
                "click CastleView/Race1\nclick BtnCastleUpgrade\nscreen\n").Split("> screen");
            // The first upgrade is refused and the castle stays lv.4. Of the three buys only Hero0
            // recruits, while Hero3 and Hero2 each get a refusal tip, so code 39 counts one. The
            // second race's castle then upgrades to lv.2.
            Assert.Contains("CastleView/DesNameRace \"人族城堡  lv.4\"", s[1]);
            Assert.Contains("TipsView/DesTips \"没有足够的荣誉点\"", s[1]);
            Assert.Contains("TipsView/DesTips \"成功招募单位:<color=yellow>铁卫</color>\"", s[2]);
            Assert.Contains("TipsView/DesTips \"升级城堡可以提高招募上限\"", s[3]);
            Assert.Contains("TipsView/DesTips \"没有足够的食物\"", s[4]);
            Assert.Contains("CastleView/DesNameRace \"不死要塞  lv.2\"", s[5]);
            Assert.Contains("\"HeroGuid\":\"hero000\",\"Count\":1", run.Requests);
            Assert.Contains("\"Code\":53,\"Json\":\"{\"CastleId\":\"castle1\"", run.Requests);
            Assert.Equal(1, run.Sent(39));
            Assert.Equal(1, run.Sent(54));

            // A gain time far in the past makes income due. Opening the castle view at the next
            // login collects it, raising code 54 from one to two over the run.
            run.EditRole("bob", r => r["LastCastleGainTime"] = "2000-01-01T00:00:00");
            var income = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnCastle\nscreen\n");
            Assert.Equal(2, run.Sent(54));
            // The countdown restarts after the collection; the free last digit allows for the
            // seconds between collection and dump.
            Assert.Matches("CastleView/DesTime \"59:5\\d\"", income);
        }
    }

    [Fact]
    public void Neutral_heroes_are_bought_for_diamonds_and_hired_for_goods()
    {
        using (var run = new GameRun())
        {
            run.Returning("bob");
            // Hero1 is recruited at its cap and refused, then bought, which raises its star. Hero2
            // cannot be bought without 300 diamonds but is hired, and BtnSelf opens its detail.
            // Two actions succeed, matching the two code-68 requests: hero008 with RecruitType 0
            // and hero009 with RecruitType 1.
            var s = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnCastle\nclick CastleView/Race4\nclick Hero1/PanelNeutral/BtnNeutralRecruit\n" +
                "click EmployHeroView/BtnRecruit\nscreen\nclick EmployHeroView/BtnBuy\nscreen\nclick Hero2/PanelNeutral/BtnEmploy\nclick EmployHeroView/BtnBuy\nscreen\n" +
                "click EmployHeroView/BtnEmploy\nscreen\nclick CastleView/Hero2/BtnSelf\nscreen\n").Split("> screen");
            Assert.Contains("EmployHeroView/DesName \"英雄 剑圣\"", s[1]);
            Assert.Contains("TipsView/DesTips \"这个生物的数量已经到达最大值\"", s[1]);
            Assert.Contains("TipsView/DesTips \"英雄星级提升\"", s[2]);
            Assert.Contains("EmployHeroView/DesCostDiamond \"300\"", s[3]);
            Assert.Contains("TipsView/DesTips \"没有足够的钻石\"", s[3]);
            Assert.Contains("TipsView/DesTips \"已雇佣英雄\"", s[4]);
            Assert.Contains("HeroMakeView/DesName \"英雄 圣骑士\"", s[5]);
            Assert.Contains("HeroMakeView/Skill0 \"神圣攻击:20\"", s[5]);
            var sent = run.Requests;
            Assert.Contains("\"RecruitHeroId\":\"hero008\",\"RecruitType\":0", sent);
            Assert.Contains("\"RecruitHeroId\":\"hero009\",\"RecruitType\":1", sent);
            Assert.Equal(2, run.Sent(68));

            // With diamonds enough, a hero not yet owned joins the hero bag.
            run.EditRole("bob", r => r["Diamond"] = 300);
            // With the diamonds set, the same buy succeeds and the new hero appears as Hero1 in
            // the hero bag.
            var bag = run.Client(GameRun.Login("bob", "pw") + "click MainView/BtnCastle\nclick CastleView/Race4\nclick Hero2/PanelNeutral/BtnEmploy\n" +
                "click EmployHeroView/BtnBuy\nscreen\nclick CastleView/BtnBack\nclick BtnHero\nclick HeroView/BagMgr/Hero1\nscreen\n").Split("> screen");
            Assert.Contains("TipsView/DesTips \"已购买英雄\"", bag[1]);
            Assert.Contains("HeroView/DesName \"英雄 圣骑士\"", bag[2]);
            Assert.DoesNotContain("Exception", run.ClientLog);
        }
    }

    [Fact]
    public void A_role_past_enough_bosses_opens_another_race_and_one_without_castles_picks_its_first()
    {
        using (var run = new GameRun())
        {
            run.Returning("ann");
            // Opens Race3 on the settings role page; the same steps are reused before and after
            // ann's boss counts change.
            const string role = "click MainView/BtnSetting\nclick SettingView/BtnRole\nclick SettingRole/Race3\nscreen\n";
            var early = run.Client(GameRun.Login("ann", "pw") + role);
            Assert.Contains("SettingRole/DesTip \"通关第<color=yellow>2</color>号Boss可以在这里开启下一种族\"", early);
            Assert.DoesNotContain("DialogPanelView", early);

            // Beating two tavern bosses once each lets the same click open the confirm dialog, and
            // BtnYes posts TargetRace 3.
            run.EditRole("ann", r => r["WinBossCountJson"] = "{\"tavern01\":1,\"tavern02\":1}");
            var later = run.Client(GameRun.Login("ann", "pw") + role + "click DialogPanelView/BtnYes\nscreen\n").Split("> screen");
            Assert.Contains("DialogPanelView/DesInfo \"您确定要开启新种族 <color=yellow>恶魔族</color> 吗?\"", later[1]);
            Assert.Contains("TipsView/DesTips \"开启的新的种族!\"", later[2]);
            Assert.Contains("\"TargetRace\":3", run.Requests);

            // An empty castle list makes the login land on race selection, which the first screen
            // command dumps.
            run.EditRole("ann", r => r["CastleJson"] = "[]");
            // Race2 is chosen and entered. Equip making is refused below castle level 2. The wait
            // 1 gives the castle upgrade time to land before the last dump.
            var s = run.Client(GameRun.Login("ann", "pw") + "screen\nclick Race2/BtnSelect\nclick Race2/BtnGo\nclick MainView/BtnEquip\nclick BtnGoMake\nscreen\n" +
                "click EquipView/BtnBack\nclick MainView/BtnCastle\nscreen\nclick BtnCastleUpgrade\nwait 1\nscreen\n").Split("> screen");
            Assert.Contains("SelectRaceView/Race2/DesName \"精灵  暗夜族\"", s[1]);
            Assert.Contains("TipsView/DesTips \"城堡需要到达<color=orange>2</color>级才能开启制作功能\"", s[2]);
            // The first castle opens at level 0 and its upgrade collects the income.
            Assert.Contains("CastleView/DesNameRace \"精灵圣所  lv.0\"", s[3]);
            Assert.Contains("CastleView/DesNameRace \"精灵圣所  lv.1\"", s[4]);
            Assert.Equal(1, run.Sent(54));
            Assert.DoesNotContain("Exception", run.ClientLog);
            Assert.Contains("\"TargetRace\":2", run.Requests);
            // Sent counts over all three clients of the run.
            Assert.Equal(2, run.Sent(28));
        }
    }
}
