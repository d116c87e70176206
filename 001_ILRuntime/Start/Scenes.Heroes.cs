/*
 * Builds the hero, equipment, rune, castle, race and selection screens in three passes.
 * BuildHeroes fills the chess move grid straight away and posts PlaceHeroes to EngineLoop to run
 * later. PlaceHeroes appends list items through Items, Objects and HeroTabs, and uses Under to
 * move buttons and texts into the panels that show them. It then posts a last callback for parts
 * that other screens may have placed already: the settings race tabs, the reward slots and the
 * RewardTips pool prefab. Each of these is added only when its list is empty or its pool is
 * missing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The hero, equipment, rune, castle and race screens: the bag cells, tabs and list items their
    /// managers fill, the components they read off those objects, and the dialog and reward panels
    /// they open.
    /// </summary>
    static void BuildHeroes(AllViews views)
    {
        // The move-range grid is keyed by ChessSelectView.Init when AllViews wakes.
        var chess = views.ChessSelectView;
        // This list is filled before the post below, so Move0 to Move24 are already in place when
        // the posted steps run.
        chess.MoveRangesBlank.AddRange(Objects(chess.gameObject, "Move", 25));
        // The rest is placed once the scene is built, when the scene stand-in has filled the
        // screens' fields (their bags, panels and buttons) that it is placed on.
        EngineLoop.Post(() => PlaceHeroes(views));
    }

    /// <summary>
    /// Every step here appends with Add or AddRange and checks no counts. It relies on running once
    /// per built scene, because a second run would double each list.
    /// </summary>
    static void PlaceHeroes(AllViews views)
    {
        var hero = views.HeroView;
        hero.BagMgr.Items.AddRange(Items<BagItem>(hero.BagMgr, "Hero", 4));
        hero.BagHeroTips.AddRange(Objects(hero.gameObject, "BagTip", 4));
        hero.Stars.AddRange(Objects(hero.gameObject, "Star", 5));
        hero.DesHeroSkill.AddRange(Items<Text>(hero, "Skill", 4));
        hero.DesEquip1Skill.AddRange(Items<Text>(hero, "Equip1Skill", 2));
        hero.DesEquip2Skill.AddRange(Items<Text>(hero, "Equip2Skill", 2));
        hero.DesProChange.AddRange(Items<Text>(hero, "ProChange", 5));
        hero.ObjProChange.AddRange(Items<Image>(hero, "ProArrow", 5));
        views.ItemSelectView.BagMgr.Items.AddRange(Items<BagItem>(views.ItemSelectView.BagMgr, "Item", 4));
        // Items has already made each tab a UiSlot with its fields filled. The Toggle and
        // Empty4Raycast components are added on top of that, on the same object.
        foreach (var tab in Items<UiSlot>(views.ChessSelectView, "Tab", 3))
        {
            tab.gameObject.AddComponent<Toggle>();
            tab.gameObject.AddComponent<Empty4Raycast>();
            views.ChessSelectView.TabItems.Add(tab);
        }

        var equip = views.EquipView;
        equip.BagMgr.Items.AddRange(Items<BagItem>(equip.BagMgr, "Equip", 4));
        equip.BtnGoMake.AddComponent<Image>();
        var make = views.EquipMakeView;
        make.TabBtn.AddRange(HeroTabs(make, "Race", 4));
        foreach (var item in Items<EquipMakeViewItem>(make, "Make", 3))
        {
            item.gameObject.AddComponent<Button>();
            // Under reparents the buttons into PanelBtns, so hiding that panel also hides BtnOk
            // and BtnCancel.
            Under(item.PanelBtns, item.BtnOk, item.BtnCancel);
            make.Items.Add(item);
        }

        var rune = views.RuneView;
        rune.BagMgr.Items.AddRange(Items<BagItem>(rune.BagMgr, "Rune", 4));
        rune.Items.AddRange(Items<RuneItem>(rune, "Title", 4));
        rune.BtnGoMake.AddComponent<Image>();
        views.RuneMakeView.TabBtn.AddRange(HeroTabs(views.RuneMakeView, "Race", 4));
        foreach (var item in Items<RuneMakeViewItem>(views.RuneMakeView, "Make", 2))
        {
            item.gameObject.AddComponent<Button>();
            Under(item.PanelBtns, item.BtnOk, item.BtnCancel);
            Under(item.PanelLock, item.DesLimit);
            Under(item.PanelInfo, item.DesCoin, item.DesStone);
            views.RuneMakeView.Items.Add(item);
        }
        views.RuneMakeSubView.Items.AddRange(Items<RuneItem>(views.RuneMakeSubView, "Title", 4));

        var castle = views.CastleView;
        castle.BtnRace.AddRange(HeroTabs(castle, "Race", 5));
        foreach (var item in Items<CastleItem>(castle, "Hero", 4))
        {
            item.Stars.AddRange(Objects(item.gameObject, "Star", 5));
            Under(item.PanelNormal, item.DesCurCount, item.DesCostFood, item.DesCostCoin, item.BtnBuy);
            Under(item.PanelNeutral, item.DesHeroState, item.BtnEmploy, item.BtnNeutralRecruit);
            Under(item.ObjLimitP, item.DesLimit);
            castle.Items.Add(item);
        }
        views.HeroMakeView.DesHeroSkill.AddRange(Items<Text>(views.HeroMakeView, "Skill", 4));
        views.HeroMakeView.Stars.AddRange(Objects(views.HeroMakeView.gameObject, "Star", 5));
        views.SelectRaceView.Items.AddRange(Items<SelectRaceViewItem>(views.SelectRaceView, "Race", 4));

        var dialog = views.TipsView.DialogPanelView;
        // Each button gets a Button component only if it has none, so a dialog that already
        // carries one is left as it is.
        foreach (var button in new[] { dialog.BtnYes, dialog.BtnNo })
        {
            if (button.GetComponent<Button>() == null)
            {
                button.AddComponent<Button>();
            }
        }
        // The settings role tab and the reward panels are shared with other screens: placed last,
        // and only where nothing placed them yet.
        EngineLoop.Post(() =>
        {
            var role = views.SettingView.SettingRole;
            // All four lists are filled in the same loop, so this one count stands for all of
            // them. For example, if Race0 to Race3 already exist, nothing is added.
            if (role.BtnOpenRace.Count == 0)
            {
                for (var i = 0; i < 4; i++)
                {
                    role.LvRaces.Add(Add<Text>(role.gameObject, "LvRace" + i));
                    role.ImageRadials.Add(Add<Image>(role.gameObject, "Radial" + i));
                    role.ObjTipSelect.Add(Add<Image>(role.gameObject, "TipRace" + i).gameObject);
                    role.BtnOpenRace.Add(Add<Button>(role.gameObject, "Race" + i).gameObject);
                }
            }
            var rewards = views.TipsView.GetRewardsView;
            if (rewards.Rewards.Count == 0)
            {
                rewards.Rewards.AddRange(Items<UiSlot>(rewards, "Reward", 4));
            }
            // The prefab is created inactive, with a CanvasGroup and a RewardTips whose fields are
            // filled. It is registered with PoolManager only when no pool of that name exists.
            if (!PoolManager.Instance.ContainsPool("RewardTips"))
            {
                var tips = new GameObject("RewardTips", typeof(CanvasGroup));
                tips.SetActive(false);
                Filled(tips.AddComponent<RewardTips>());
                PoolManager.Instance.Prefabs.Add(tips);
            }
        });
    }

    /// <summary>N tab objects carrying the Toggle and CanvasGroup the managers switch.</summary>
    static List<GameObject> HeroTabs(Component owner, string name, int n)
    {
        // Items creates the Toggle children named name0 to name(n-1), and each one also gets a
        // CanvasGroup. For example, n = 4 with "Race" returns the objects Race0 to Race3 in that
        // order.
        var tabs = new List<GameObject>();
        foreach (var toggle in Items<Toggle>(owner, name, n))
        {
            toggle.gameObject.AddComponent<CanvasGroup>();
            tabs.Add(toggle.gameObject);
        }
        return tabs;
    }
}
