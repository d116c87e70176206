/*
 * Subclass of ResponeBase for ChangeRoleInfo with no members of its own.
 */
namespace Game.Respone
{
    public class ChangeRoleInfoRespone : ResponeBase
    {
    }
}
