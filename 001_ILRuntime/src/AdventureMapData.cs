using System;
using System.Collections.Generic;

/// <summary>
/// An adventure map as stored in its json file: one list per layer, the ground row by row.
/// </summary>
[Serializable]
public class AdventureMapData
{
    public int Chapter;
    public int Stage;
    public string MapRace;
    /// <summary>
    /// Cells per row of the ground.
    /// </summary>
    public int MapSizeX;
    public List<Ground> Ground = new List<Ground>();
    public List<Ground> Edge = new List<Ground>();
    public List<MapDecorate> Decorates = new List<MapDecorate>();
    public List<MapBuilding> Buildings = new List<MapBuilding>();
    public List<MapProp> Props = new List<MapProp>();
    public List<MapMonster> MapMonsters = new List<MapMonster>();
    public List<MapNpc> MapNpc = new List<MapNpc>();
}
