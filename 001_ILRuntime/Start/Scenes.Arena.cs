using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The arena screen: the opponents, the chosen one's team with its stars, the win-count chests
    /// and the daily treasure; and the team of the own row on the rank screen.
    /// </summary>
    static void BuildArena(AllViews views)
    {
        var arena = views.ArenaView;
        arena.Items.AddRange(ArenaItems<TavernViewItem>(arena, "Man", 3));
        arena.TeamHeroItem.AddRange(ArenaSlots(arena, "Team", 5));
        arena.BtnRewards.AddRange(ArenaItems<TaskTreasureItem>(arena, "Chest", 3));
        ArenaQuiet(Filled(arena.ImageTreasure));
        arena.ObjSelect.SetActive(false);
        var self = Filled(views.RankView.RankItemSelf);
        self.TeamItems.AddRange(ArenaSlots(self, "Team", 5));
    }

    /// <summary>N components named name0, name1... under the owner, a script's own fields filled.</summary>
    static List<T> ArenaItems<T>(Component owner, string name, int n) where T : Component
    {
        var items = new List<T>();
        for (var i = 0; i < n; i++)
        {
            var item = Add<T>(owner.gameObject, name + i);
            if (item is MonoBehaviour script)
            {
                Filled(script);
            }
            items.Add(item);
        }
        return items;
    }

    /// <summary>Hero slots with five star images each; the toggle and slider they do not use start hidden.</summary>
    static List<UiSlot> ArenaSlots(Component owner, string name, int n)
    {
        var slots = ArenaItems<UiSlot>(owner, name, n);
        foreach (var slot in slots)
        {
            slot.IconList.AddRange(ArenaItems<Image>(slot, "Star", 5));
            ArenaQuiet(slot);
        }
        return slots;
    }

    static void ArenaQuiet(UiSlot slot)
    {
        slot.Toggle.gameObject.SetActive(false);
        slot.Slider.gameObject.SetActive(false);
    }
}
