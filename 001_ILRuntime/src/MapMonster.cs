using System;

/// <summary>
/// A monster group on an adventure map.
/// </summary>
[Serializable]
public class MapMonster : MapDataBase
{
    public MonsterType Type;
    /// <summary>
    /// For a boss, the hero shown as its leader.
    /// </summary>
    public string ShowId;
    public bool IsNeedKill;
}
