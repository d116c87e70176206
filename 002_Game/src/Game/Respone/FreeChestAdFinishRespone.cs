/*
 * ResponeBase subclass for FreeChestAdFinish that declares no extra fields.
 */
namespace Game.Respone
{
    public class FreeChestAdFinishRespone : ResponeBase
    {
    }
}
