/*
 * One login announcement, which WebApiHelper deserializes from JSON into a list.
 */
using System;

namespace Game
{
    [Serializable]
    public class LoginAnnouncement
    {
        public string Title;
        public string Content;
    }
}
