/*
 * CheckOrder response type; adds nothing to the fields of ResponeBase.
 */
namespace Game.Respone
{
    public class CheckOrderRespone : ResponeBase
    {
    }
}
