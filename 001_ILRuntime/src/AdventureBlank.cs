using Lean.Touch;
using UnityEngine;

/// <summary>
/// A cell of the adventure map grid; a tap on it is passed to AdventureSceneMgr.
/// </summary>
public class AdventureBlank : LeanSelectableBehaviour
{
    public Vector2Int PosXy;
    public string ImageId;
    public MapDataBase MapDataBase;
    public bool IsBlockArea;
    /// <summary>
    /// The cell a found path came from.
    /// </summary>
    public AdventureBlank PathParent;
    /// <summary>
    /// The tap mark, flashed in ColorSelf.
    /// </summary>
    public SpriteRenderer SpriteRenderer;
    public Color ColorSelf;

    protected override void OnSelect(LeanFinger finger)
    {
        AdventureSceneMgr.Instance.OnTapBlank(this, finger);
    }
}
