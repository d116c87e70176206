/*
 * ResponeBase subclass for CastleUpgrade that declares no extra fields.
 */
namespace Game.Respone
{
    public class CastleUpgradeRespone : ResponeBase
    {
    }
}
