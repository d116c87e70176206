/*
 * Role request naming the rune to sell by its id.
 */
namespace Game.Request
{ 
	public class RuneSellRequest : RoleRequestBase
	{
		public string RuneId;
	}
}
