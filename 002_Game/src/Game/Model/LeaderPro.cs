/*
 * Three leader property kinds, with explicit values 0 to 2.
 */
namespace Game.Model
{
    public enum LeaderPro
    {
        Mp = 0,
        FuZhong = 1,
        Soul = 2
    }
}
