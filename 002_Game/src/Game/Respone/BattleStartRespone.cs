/*
 * Extends ResponeBase with one BattleGuid string and nothing else.
 */
namespace Game.Respone
{
    public class BattleStartRespone : ResponeBase
    {
        public string BattleGuid;
    }
}
