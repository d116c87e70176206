/*
 * Task screen references: activity slider, daily and weekly activity texts, two chest lists and
 * the task items.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TaskView : View
{
    public static TaskView Instance;
    public Slider Slider; 
    public Text DesActivityDay;
    public Text DesActivityWeek;

    public List<TaskTreasureItem> BtnGetWeekRewards;
    public List<TaskTreasureItem> BtnRewards;
    public List<TaskItem> Items;
} 
