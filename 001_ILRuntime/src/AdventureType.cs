/// <summary>
/// Categories of adventure objects, from terrain and buildings to enemies, items and ground.
/// </summary>
public enum AdventureType
{
   Terrain,
   BuildingNormal,
   BuildingResource,
   Enemy,
   Item,
   None,
   Ground
}
