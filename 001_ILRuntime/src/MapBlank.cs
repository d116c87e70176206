/// <summary>
/// Kinds of content a map blank can hold, from ground to events.
/// </summary>
public enum MapBlank
{
    Ground,
    Building,
    Prop,
    Monster,
    Npc,
    Event
}
