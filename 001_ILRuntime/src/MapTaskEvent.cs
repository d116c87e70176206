using System;
using System.Collections.Generic;

/// <summary>
/// A task on an adventure map: its story, and the map objects it activates.
/// </summary>
[Serializable]
public class MapTaskEvent
{
    public string GuidId;
    public string StoryId;
    public List<string> ActiavtId = new List<string>();
}
