/*
 * Role request carrying a new icon string and a nickname.
 */
namespace Game.Request
{ 
    public class ChangeRoleInfoRequest : RoleRequestBase
    {
	    public string Icon;
	    public string NickName;
    }
}
