/*
 * Fills a prop definition from the GameGloble.MapRolePropConfigs entry indexed by id, copying
 * GuidId, Name, Des and ImageId; GetTreasure and Data stay unset.
 */
namespace Game.Model
{
    public class RolePropDefine
    {
        public PropData Data;
        public string GuidId = "";
        public string Name = "";
        public string ImageId = "";
        public string GetTreasure = "";
        public string Des = "";

        public RolePropDefine(string id)
        {
            var find = GameGloble.MapRolePropConfigs[id];
            GuidId = find.GuidId;
            Name = find.Name;
            Des = find.Des;
            ImageId = find.ImageId;
        }
    }
}
