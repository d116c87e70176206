/*
 * Subclass of ResponeBase for EquipMake with no members of its own.
 */
namespace Game.Respone
{
    public class EquipMakeRespone : ResponeBase
    {
    }
}
