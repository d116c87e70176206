/*
 * Minimal role summary: guid, name, level and icon.
 */
namespace Game.Model
{
    public class SimpleRole
    {
        public string Guid { get; set; }
        public string Name;
        public int Lv;
        public string Icon;
    }
}
