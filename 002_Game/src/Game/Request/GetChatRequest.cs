/*
 * Role request paging a chat channel by key, page number and items per page.
 */
namespace Game.Request
{ 
    public class GetChatRequest : RoleRequestBase
    {
	    public string Key;
	    public int ItemPrePage;
	    public int Page;
    }
}
