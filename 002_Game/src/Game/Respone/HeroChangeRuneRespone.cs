/*
 * ResponeBase subclass for HeroChangeRune that declares no extra fields.
 */
namespace Game.Respone
{
    public class HeroChangeRuneRespone : ResponeBase
    {
    }
}
