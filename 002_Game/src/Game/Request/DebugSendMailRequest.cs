/*
 * Debug request built on RequestBase, so it has no role id; it names a target Guid and carries
 * mail JSON.
 */
namespace Game.Request
{ 
    public class DebugSendMailRequest : RequestBase
    {
	    public string TargetGuid;
	    public string MailJson;
    }
}
