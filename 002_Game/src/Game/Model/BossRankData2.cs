/*
 * Declares an empty class that holds no data or behavior.
 */
using Newtonsoft.Json;

namespace Game.Model
{
    public class BossRankData2
    {
    }
}
