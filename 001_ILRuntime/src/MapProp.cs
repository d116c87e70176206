using System;

/// <summary>
/// A prop on an adventure map; ImageName is the name of its prop config.
/// </summary>
[Serializable]
public class MapProp : MapDataBase
{
}
