/*
 * Role request whose payload is a whole HeroTrainingQueue object.
 */
using Game.Model;

namespace Game.Request
{ 
	public class HeroTrainingUpdateRequest : RoleRequestBase
	{
		public HeroTrainingQueue Queue;
	}
}
