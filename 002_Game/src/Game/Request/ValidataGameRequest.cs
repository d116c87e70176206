/*
 * Role request carrying one string Key.
 */
namespace Game.Request
{ 
	public class ValidataGameRequest : RoleRequestBase
	{
		public string Key;
	}
}
