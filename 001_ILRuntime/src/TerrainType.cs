/// <summary>
/// Terrain categories sharing the first four names of EnemyType, in the same order.
/// </summary>
public enum TerrainType
{
    NotDead,
    Human,
    Evil,
    Spirit
}
