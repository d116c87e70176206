/*
 * Token-only request carrying a user Guid, a chat key and a message, with no role id.
 */
namespace Game.Request
{ 
    public class UploadChatRequest : RequestBase
    {
	    public string UserGuid;
	    public string Key;
	    public string Msg;
    }
}
