using System.Collections.Generic;
using Game.Model;

namespace Game.Request
{ 
	/// <summary>
	/// Role request starting an adventure with a leader, chapter, stage, race and the list of hero
	/// ids sent.
	/// </summary>
	public class AdventureStartRequest : RoleRequestBase
	{
		public string LeaderId;
		public int Chapter;
		public int Stage;
		public Race Race;
		/// <summary>
		/// 本次探险中,上阵的英雄
		/// </summary>
		public List<string> ExpeditingHeros;
	}
}
