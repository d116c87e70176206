using System;

/// <summary>
/// A building on an adventure map; ImageName says which (the main city, mountains...).
/// </summary>
[Serializable]
public class MapBuilding : MapDataBase
{
}
