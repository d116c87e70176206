/*
 * ResponeBase subclass for CheckPower that declares no extra fields.
 */
namespace Game.Respone
{
    public class CheckPowerRespone : ResponeBase
    {
    }
}
