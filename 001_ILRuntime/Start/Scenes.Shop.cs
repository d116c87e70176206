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
        treasure.TreasureItemFree.AddRange(ShopItems<UiSlot>(treasure.PanelTreasureItem, "TreasureItem", 4));
        treasure.RewardsLittle.AddRange(ShopItems<UiSlot>(treasure, "RewardLittle", 2));

        var shop = views.ShopView;
        foreach (var item in ShopItems<GoodsItem>(shop, "Goods", 4))
        {
            shop.Items.Add(item.gameObject);
        }
        shop.Tabs.AddRange(ShopToggles(shop, "Tab", 3));

        var task = views.TaskView;
        task.Items.AddRange(ShopItems<TaskItem>(task, "Task", 4));
        task.BtnRewards.AddRange(ShopItems<TaskTreasureItem>(task, "DayChest", 3));
        task.BtnGetWeekRewards.AddRange(ShopItems<TaskTreasureItem>(task, "WeekChest", 2));

        var friend = views.FriendView;
        friend.Items.AddRange(ShopItems<FriendViewItem>(friend, "Friend", 4));
        friend.StateToggles.AddRange(ShopToggles(friend, "State", 2));
        var give = views.FriendGiveView;
        give.TabList.AddRange(ShopToggles(give, "Tab", 2));
        Filled(give.BagMgr).Items.AddRange(ShopItems<BagItem>(give.BagMgr, "Bag", 8));

        var role = Filled(views.SettingView.SettingRole);
        role.ItemsIcon.AddRange(ShopItems<UiSlot>(role.ObjPanelSelectIcon.transform, "Icon", 6));
        var email = Filled(views.SettingView.SettingEmail);
        foreach (var mail in ShopItems<EmailItem>(email, "Mail", 3))
        {
            mail.Rewards.AddRange(ShopItems<UiSlot>(mail, "Reward", 2));
            email.EmailItems.Add(mail);
        }

        views.RankView.Items.AddRange(ShopItems<RankItem>(views.RankView, "Rank", 3));
    }

    /// <summary>N list items named name0, name1... under the owner, each with its fields filled.</summary>
    static List<T> ShopItems<T>(Component owner, string name, int n) where T : MonoBehaviour
    {
        var items = new List<T>();
        for (var i = 0; i < n; i++)
        {
            items.Add(Filled(Add<T>(owner.gameObject, name + i)));
        }
        return items;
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
