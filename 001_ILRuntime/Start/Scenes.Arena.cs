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
        arena.Items.AddRange(Items<TavernViewItem>(arena, "Man", 3));
        arena.TeamHeroItem.AddRange(ArenaSlots(arena, "Team", 5));
        arena.BtnRewards.AddRange(Items<TaskTreasureItem>(arena, "Chest", 3));
        Quiet(Filled(arena.ImageTreasure));
        arena.ObjSelect.SetActive(false);
        var self = Filled(views.RankView.RankItemSelf);
        self.TeamItems.AddRange(ArenaSlots(self, "Team", 5));
    }

    /// <summary>Hero slots with five star images each; the toggle and slider they do not use start hidden.</summary>
    static List<UiSlot> ArenaSlots(Component owner, string name, int n)
    {
        var slots = Items<UiSlot>(owner, name, n);
        foreach (var slot in slots)
        {
            slot.IconList.AddRange(Items<Image>(slot, "Star", 5));
            Quiet(slot);
        }
        return slots;
    }
}
