using System;

/// <summary>
/// A random event on an adventure map, by its config id.
/// </summary>
[Serializable]
public class MapRandomEvent
{
    public string RandomEventId;
}
