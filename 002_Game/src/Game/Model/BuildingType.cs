/*
 * Six building kinds, each numbered explicitly from 0 to 5.
 */
namespace Game.Model
{
    public enum BuildingType
    {
        GetRes = 0,
        EnterFight = 1,
        Special = 2,
        BackHome = 3,
        Village = 4,
        FightBoss = 5
    }
}
