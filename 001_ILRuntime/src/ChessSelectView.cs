using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chess piece screen: character tabs, the piece's info and its move range on a 5×5 grid.
/// </summary>
public class ChessSelectView : View
{
    public static ChessSelectView Instance;
    public List<UiSlot> TabItems;
    public Image ImageMapMiddle;
    public Image ImageTarget;
    public Text DesLocation;
    public Text DesInfo;
    public Text DesCharactName;
    /// <summary>
    /// The 25 cells of the move-range grid, row by row.
    /// </summary>
    public List<GameObject> MoveRangesBlank;
    /// <summary>
    /// The same cells keyed by grid position; (2, 2) is the centre. Built by Init.
    /// </summary>
    public Dictionary<Vector2, GameObject> MapMoveRanges;
    public Text DesLv;
    public SkeletonGraphic HeroGraphic;
    public Text DesAddSkill;
    public GameObject BtnLvup;

    /// <summary>
    /// Keys MoveRangesBlank by position: cell i is (i % 5, i / 5).
    /// </summary>
    public void Init()
    {
        MapMoveRanges = new Dictionary<Vector2, GameObject>();
        for (int i = 0; i < MoveRangesBlank.Count; i++)
        {
            MapMoveRanges[new Vector2(i % 5, i / 5)] = MoveRangesBlank[i];
        }
    }
}
