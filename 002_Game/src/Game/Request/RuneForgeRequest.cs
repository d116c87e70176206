/*
 * Role request naming the rune to forge by its id.
 */
namespace Game.Request
{ 
	public class RuneForgeRequest : RoleRequestBase
	{
		public string RuneId;
	}
}
