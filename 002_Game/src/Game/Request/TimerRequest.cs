/*
 * Stands apart from RequestBase: it has no token, just two string parameters.
 */
using Newtonsoft.Json;

namespace Game.Request
{
	public class TimerRequest
	{
		public string Param0;
		public string Param1;
	}
}
