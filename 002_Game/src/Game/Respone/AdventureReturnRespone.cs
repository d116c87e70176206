/*
 * ResponeBase subclass for AdventureReturn that declares no extra fields.
 */
namespace Game.Respone
{
    public class AdventureReturnRespone : ResponeBase
    {
    }
}
