/*
 * Base for data records, adding a GuidId string and a long GetTime.
 */
using ILRuntime.LitJson;
using Newtonsoft.Json;

namespace Game.Model
{
    public abstract class DataEntity : Entity
    {
        public string GuidId; //表格的guid
        public long GetTime;
    }
}
