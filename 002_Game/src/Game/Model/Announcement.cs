/*
 * Plain holder for an announcement's title and body text.
 */
namespace Game.Model
{
    public class Announcement
    {
        public string Title;
        public string Content;
    }

}
