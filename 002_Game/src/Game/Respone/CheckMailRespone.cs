/*
 * Subclass of ResponeBase for CheckMail with no members of its own.
 */
namespace Game.Respone
{
    public class CheckMailRespone : ResponeBase
    {
    }
}
