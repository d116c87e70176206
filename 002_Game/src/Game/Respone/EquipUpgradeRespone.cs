/*
 * ResponeBase subclass for EquipUpgrade that declares no extra fields.
 */
namespace Game.Respone
{
    public class EquipUpgradeRespone : ResponeBase
    {
    }
}
