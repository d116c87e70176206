using System;

/// <summary>
/// A ground or edge tile of an adventure map.
/// </summary>
[Serializable]
public class Ground : MapDataBase
{
}
