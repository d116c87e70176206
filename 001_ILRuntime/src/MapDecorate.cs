using System;

/// <summary>
/// A decoration drawn on an adventure map cell.
/// </summary>
[Serializable]
public class MapDecorate : MapDataBase
{
}
