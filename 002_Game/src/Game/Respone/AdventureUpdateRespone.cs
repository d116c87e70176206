/*
 * Subclass of ResponeBase for AdventureUpdate with no members of its own.
 */
namespace Game.Respone
{
    public class AdventureUpdateRespone : ResponeBase
    {
    }
}
