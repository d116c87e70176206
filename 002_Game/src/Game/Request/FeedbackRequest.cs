/*
 * Role request carrying a feedback title and the content text.
 */
namespace Game.Request
{ 
    public class FeedbackRequest : RoleRequestBase
    {
	    public string Title;
	    public string Content;
    }
}
