// ReSharper disable once CheckNamespace
namespace Game.Model
{
    /// <summary>
    /// Values run from 0 to 7 with no gaps, and each one is set explicitly.
    /// </summary>
    public enum AdGoodType
    {
        Soul =0,
        Food =1 ,
        Prop =2 ,
        Title = 3,
        Attribute =4 ,
        Hp =5 ,
        Mp = 6,
        Luck = 7,
    }
}
