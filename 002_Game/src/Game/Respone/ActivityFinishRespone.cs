/*
 * ResponeBase subclass for ActivityFinish that declares no extra fields.
 */
namespace Game.Respone
{
    public class ActivityFinishRespone : ResponeBase
    {
    }
}
