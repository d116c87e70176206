/*
 * ResponeBase subclass that declares no fields at all, named EmptyRespone.
 */
namespace Game.Respone
{
    public class EmptyRespone : ResponeBase
    {
    }
}
