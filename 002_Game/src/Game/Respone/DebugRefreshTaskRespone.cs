/*
 * Subclass of ResponeBase for DebugRefreshTask with no members of its own.
 */
namespace Game.Respone
{
    public class DebugRefreshTaskRespone : ResponeBase
    {
    }
}
