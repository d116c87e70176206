// ReSharper disable once CheckNamespace
namespace Game.Model
{
    /// <summary>
    /// Order differs from ValueItemType, where Food is 9 rather than 2.
    /// </summary>
    public enum GoodsType
    {
        Coin = 0,
        Diamond =1,
        Food=2,
        Bone=3,
        Wood=4,
        Soul=5
    }
}
