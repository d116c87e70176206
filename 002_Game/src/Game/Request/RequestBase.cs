/*
 * Root of the request hierarchy; it carries only a string Token.
 */
namespace Game.Request
{
	public class RequestBase
	{
		public string Token;
	}
}
