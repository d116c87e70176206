using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the blanks of the fight grid.
/// </summary>
public class GridBlankMgr : MonoBehaviour
{
    public List<FightBlank> Blanks;
}
