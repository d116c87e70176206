/*
 * ResponeBase subclass for ArenaBattleStart that declares no extra fields.
 */
namespace Game.Respone
{
    public class ArenaBattleStartRespone : ResponeBase
    {
    }
}
