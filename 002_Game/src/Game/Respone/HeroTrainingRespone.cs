/*
 * ResponeBase subclass for HeroTraining that declares no extra fields.
 */
namespace Game.Respone
{
    public class HeroTrainingRespone : ResponeBase
    {
    }
}
