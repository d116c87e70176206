/*
 * A feedback message with the sending role's guid, nickname, title and content.
 */
namespace Game.Model
{
    public class Feedback : Entity
    {
        public string RoleGuid { get; set; }
        public string RoleNickName { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
