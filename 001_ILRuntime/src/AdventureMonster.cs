using Spine.Unity;
using UnityEngine;

/// <summary>
/// A monster or character drawn on the adventure map; SpriteRenderer is the ring under it, coloured
/// by the kind of monster.
/// </summary>
public class AdventureMonster : MonoBehaviour
{
    public SkeletonAnimation SkeletonAnimation;
    public FighterAni FighterAni;
    public SpriteRenderer SpriteRenderer;
    public GameObject ObjAttackTip;
    public Color32 ColorNeutral;
    public Color32 ColorTreasure;
    public Color32 ColorEnemy;
    public Color32 ColorBoss;

    /// <summary>
    /// Hides the attack tip and resets the ring colour, as pooled objects are reused.
    /// </summary>
    public void Clear()
    {
        ObjAttackTip.SetActive(false);
        SpriteRenderer.color = Color.white;
    }
}
