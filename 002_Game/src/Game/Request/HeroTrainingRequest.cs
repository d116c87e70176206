/*
 * Role request naming a hero Guid and a training count.
 */
namespace Game.Request
{ 
	public class HeroTrainingRequest : RoleRequestBase
	{
		public string HeroGuid;
		public int Count;
	}
}
