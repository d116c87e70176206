/// <summary>
/// Enemy categories NotDead, Human, Evil, Spirit and Neutral, in that order.
/// </summary>
public enum EnemyType
{
    NotDead,
    Human,
    Evil,
    Spirit,
    Neutral
}
