/*
 * File name, MD5 hash and integer version for one file.
 */
using Newtonsoft.Json;

namespace Game.Model
{
    public class GameFileVersionDev
    {
        public string Name;
        public string MD5;
        public int Ver;
    }
}
