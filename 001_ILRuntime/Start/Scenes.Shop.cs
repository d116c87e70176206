using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The chest, shop, task, friend, settings and rank screens: the list items their managers
    /// fill, the toggles they read off tab objects, and the reward panels and toasts they open.
    /// </summary>
    static void BuildShop(AllViews views)
    {
        // Placed once the scene is built: the scene stand-in hands a part placed while building to
        // every empty field of its type, so these would stand in for other objects' texts and tabs.
        EngineLoop.Post(() => PlaceShop(views));
    }

    static void PlaceShop(AllViews views)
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
        give.BagMgr.Items.AddRange(ShopItems<BagItem>(give.BagMgr, "Bag", 8));

        var setting = views.SettingView;
        var role = setting.SettingRole;
        for (var i = 0; i < 4; i++)
        {
            role.LvRaces.Add(Add<Text>(role.gameObject, "LvRace" + i));
            role.ImageRadials.Add(Add<Image>(role.gameObject, "Radial" + i));
            role.ObjTipSelect.Add(Add<Image>(role.gameObject, "TipRace" + i).gameObject);
            role.BtnOpenRace.Add(Add<Image>(role.gameObject, "Race" + i).gameObject);
        }
        foreach (var icon in ShopItems<UiSlot>(role.ObjPanelSelectIcon.transform, "Icon", 6))
        {
            // The scene stand-in gives every slot the one image placed on the main view, but the picked
            // slot's sprite name is the icon id sent: each needs its own.
            icon.ImageIcon = Add<Image>(icon.gameObject, "ImageIcon");
            role.ItemsIcon.Add(icon);
        }
        foreach (var mail in ShopItems<EmailItem>(setting.SettingEmail, "Mail", 3))
        {
            mail.Rewards.AddRange(ShopItems<UiSlot>(mail, "Reward", 2));
            setting.SettingEmail.EmailItems.Add(mail);
        }

        views.RankView.Items.AddRange(ShopItems<RankItem>(views.RankView, "Rank", 3));

        var rewards = views.TipsView.GetRewardsView;
        if (rewards.Rewards.Count == 0)
        {
            rewards.Rewards.AddRange(ShopItems<UiSlot>(rewards, "Reward", 4));
        }
        if (!PoolManager.Instance.ContainsPool("RewardTips"))
        {
            var tips = new GameObject("RewardTips", typeof(CanvasGroup));
            tips.SetActive(false);
            Filled(tips.AddComponent<RewardTips>());
            PoolManager.Instance.Prefabs.Add(tips);
        }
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

    /// <summary>N tab objects carrying the Toggle the managers switch.</summary>
    static List<GameObject> ShopToggles(Component owner, string name, int n)
    {
        var tabs = new List<GameObject>();
        for (var i = 0; i < n; i++)
        {
            tabs.Add(Add<Toggle>(owner.gameObject, name + i).gameObject);
        }
        return tabs;
    }
}
