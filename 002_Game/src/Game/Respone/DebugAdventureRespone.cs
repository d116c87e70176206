/*
 * Empty response for the debug adventure call, adding nothing to its base.
 */
using Game.Enum;
using Game.Model;
using Newtonsoft.Json;

namespace Game.Respone
{
    public class DebugAdventureRespone : ResponeBase
    {
	}
}
