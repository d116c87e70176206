/*
 * Pairs a file name with an integer version.
 */
using Newtonsoft.Json;

namespace Game.Model
{
    public class GameFileVersion
    {
        public string Name;
        public int Ver;
    }
}
