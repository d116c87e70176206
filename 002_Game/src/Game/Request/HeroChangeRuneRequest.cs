/*
 * Role request putting a rune id into a hero's numbered rune slot.
 */
namespace Game.Request
{ 
	public class HeroChangeRuneRequest : RoleRequestBase
	{
		public string HeroId;
		public int RuneIndex;
		public string RuneId;
	}
}
