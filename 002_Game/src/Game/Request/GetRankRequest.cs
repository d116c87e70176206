/*
 * Role request for one page of ranks, with a count per page.
 */
namespace Game.Request
{ 
	public class GetRankRequest : RoleRequestBase
	{
		public int Page;
		public int CountPerPage;
	}
}
