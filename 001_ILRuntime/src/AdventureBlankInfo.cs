using UnityEngine;

/// <summary>
/// What stands on an adventure map cell (decoration, building, prop, monster or character): its
/// map data, and the object drawn for it.
/// </summary>
public class AdventureBlankInfo : MonoBehaviour
{
    public MapBlank BlankType;
    public Vector2Int PosXy;
    public string ImageId;
    public bool IsBlockArea;
    public GameObject ShowObjLink;
    public MapDataBase MapDataBase;
    public MapDataBase ConfigBase;
    public MapDecorate ConfigMapDecorate;
    public MapBuilding ConfigMapBuild;
    public MapProp ConfigMapProp;
    public MapMonster ConfigMapMonster;
    public MapNpc ConfigMapNpc;

    /// <summary>
    /// Forgets the earlier content, as pooled objects are reused.
    /// </summary>
    public void Clear()
    {
        BlankType = MapBlank.Ground;
        ImageId = string.Empty;
        IsBlockArea = false;
        ShowObjLink = null;
        MapDataBase = null;
        ConfigBase = null;
        ConfigMapDecorate = null;
        ConfigMapBuild = null;
        ConfigMapProp = null;
        ConfigMapMonster = null;
        ConfigMapNpc = null;
    }
}
