/*
 * A title entry for a role, created at level one.
 */
namespace Game.Model
{
    public class RoleTitleData : DataEntity
    {
        public int Lv;

        public RoleTitleData(string id)
        {
            GuidId = id;
            Lv = 1;
        }
    }
}
