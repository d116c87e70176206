/*
 * Subclass of ResponeBase for ExpeditionStart with no members of its own.
 */
namespace Game.Respone
{
    public class ExpeditionStartRespone : ResponeBase
    {
    }
}
