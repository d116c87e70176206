/*
 * Field-free ResponeBase subclass for choosing a starting race.
 */
namespace Game.Respone
{ 
    public class SelectStartRaceRespone : ResponeBase
    {

    }
}
