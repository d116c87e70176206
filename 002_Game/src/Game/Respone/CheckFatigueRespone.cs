/*
 * ResponeBase subclass for CheckFatigue that declares no extra fields.
 */
namespace Game.Respone
{
    public class CheckFatigueRespone : ResponeBase
    {
    }
}
