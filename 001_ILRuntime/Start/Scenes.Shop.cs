using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The chest, shop, task, friend, settings and rank screens: the list items their managers
    /// fill and the toggles they read off tab objects. The reward panel, the reward toast and the
    /// race tabs of the settings are placed with the hero screens.
    /// </summary>
    static void BuildShop(AllViews views)
    {
        var treasure = views.TreasureView;
        treasure.TreasureItemFree.AddRange(Items<UiSlot>(treasure.PanelTreasureItem, "TreasureItem", 4));
        treasure.RewardsLittle.AddRange(Items<UiSlot>(treasure, "RewardLittle", 2));

        var shop = views.ShopView;
        foreach (var item in Items<GoodsItem>(shop, "Goods", 4))
        {
            shop.Items.Add(item.gameObject);
        }
        shop.Tabs.AddRange(ShopToggles(shop, "Tab", 3));

        var task = views.TaskView;
        task.Items.AddRange(Items<TaskItem>(task, "Task", 4));
        task.BtnRewards.AddRange(Items<TaskTreasureItem>(task, "DayChest", 3));
        task.BtnGetWeekRewards.AddRange(Items<TaskTreasureItem>(task, "WeekChest", 2));

        var friend = views.FriendView;
        friend.Items.AddRange(Items<FriendViewItem>(friend, "Friend", 4));
        friend.StateToggles.AddRange(ShopToggles(friend, "State", 2));
        var give = views.FriendGiveView;
        give.TabList.AddRange(ShopToggles(give, "Tab", 2));
        Filled(give.BagMgr).Items.AddRange(Items<BagItem>(give.BagMgr, "Bag", 8));

        var role = Filled(views.SettingView.SettingRole);
        role.ItemsIcon.AddRange(Items<UiSlot>(role.ObjPanelSelectIcon.transform, "Icon", 6));
        var email = Filled(views.SettingView.SettingEmail);
        foreach (var mail in Items<EmailItem>(email, "Mail", 3))
        {
            mail.Rewards.AddRange(Items<UiSlot>(mail, "Reward", 2));
            email.EmailItems.Add(mail);
        }

        foreach (var rank in Items<RankItem>(views.RankView, "Rank", 3))
        {
            rank.TeamItems.AddRange(ArenaSlots(rank, "Team", 5));
            views.RankView.Items.Add(rank);
        }
    }

    /// <summary>N tab objects carrying the Toggle the managers switch, one group for the owner.</summary>
    static List<GameObject> ShopToggles(Component owner, string name, int n)
    {
        var group = owner.gameObject.AddComponent<ToggleGroup>();
        var tabs = new List<GameObject>();
        for (var i = 0; i < n; i++)
        {
            var tab = Add<Toggle>(owner.gameObject, name + i);
            tab.group = group;
            tabs.Add(tab.gameObject);
        }
        return tabs;
    }
}
