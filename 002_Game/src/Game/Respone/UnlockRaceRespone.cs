/*
 * Field-free ResponeBase subclass for unlocking a race.
 */
namespace Game.Respone
{ 
    public class UnlockRaceRespone : ResponeBase
    {
        
    }
}
