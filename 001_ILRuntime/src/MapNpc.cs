using System;

/// <summary>
/// A character on an adventure map, with the task it gives.
/// </summary>
[Serializable]
public class MapNpc : MapDataBase
{
    /// <summary>
    /// The hero config the character is drawn from.
    /// </summary>
    public string ImageId;
    public MapTaskEvent MapTaskEvent;
}
