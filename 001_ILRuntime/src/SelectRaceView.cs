/*
 * UI view holding a tips text and the list of race entries, reachable through its static Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
public class SelectRaceView : View
{
    public static SelectRaceView Instance;
    public Text DesTips;
    public List<SelectRaceViewItem> Items;
}
