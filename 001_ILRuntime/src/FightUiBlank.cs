/*
 * Marks one battle grid cell and stores its column and row in PosXy.
 */
using UnityEngine;

public class FightUiBlank : MonoBehaviour {
    public Vector2 PosXy;
}
