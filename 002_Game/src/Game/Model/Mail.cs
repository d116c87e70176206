using System.Collections.Generic;
using ILRuntime.LitJson;

namespace Game.Model
{
    /// <summary>
    /// Player mail whose rewards are kept as JSON text.
    /// </summary>
    public class Mail : Entity
    {
        /// <summary>
        /// 是否是公共邮件
        /// </summary>
        public bool IsOpen
        {
            // Always true for every mail.
            get { return true; }
        }
        [JsonIgnore]
        public Role Role { get; set; }         //所属账号
        [JsonIgnore]
        public List<AnyItem> Rewards
        {
            // Parsed on each read; empty text gives an empty list.
            get { return string.IsNullOrEmpty(RewardsJson) ? new List<AnyItem>() : JsonMapper.ToObject<List<AnyItem>>(RewardsJson); }
            // Assigning replaces the stored JSON; changing items of a read list has no effect.
            set { RewardsJson = JsonMapper.ToJson(value); }
        }
        public long CreatedTime { get; set; }   //邮件创建时间
        public string Title { get; set; }       //邮件CONTENT表ID
        public string Content { get; set; }     //邮件CONTENT表ID
        public string RewardsJson { get; set; }
    }
}
