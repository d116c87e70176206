/*
 * Stores a leader's race, campaign chapter and stage, and adventure and expedition state. The
 * hero-id lists live as JSON strings and are decoded into new lists on each read of AdventureHeros
 * or ExpeditionHeros. Expedition status is derived rather than stored: it follows from
 * CurrentExpeditionId being set and from NetMgr.ServerNow compared with ExpeditionEndTime.
 */
using System;
using System.Collections.Generic;
using HotFix_Project.Network;
using ILRuntime.LitJson;

namespace Game.Model
{
    public class LeaderData : DataEntity
    {
        public Race Race { get; set; }
        public string AdventureHerosJson { get; set; }

        [JsonIgnore] public List<RoleTitleData> RoleTitleData { get; set; }

        [JsonIgnore]
        public List<string> AdventureHeros
        {
            get
            {
                if (string.IsNullOrEmpty(AdventureHerosJson))
                {
                    return new List<string>();
                }

                // There is no setter, so edits to the returned list are lost; changes have to be
                // written to AdventureHerosJson.
                return JsonMapper.ToObject<List<string>>(AdventureHerosJson);
            }
        }

        public bool IsAdventure { get; set; }

        public int Chapter { get; set; }
        public int Stage { get; set; }
        public string ChapterProJson { get; set; }
        public string LearnMagicJson { get; set; }
        public string CurrentExpeditionId { get; set; }
        public string ExpeditionHerosJson { get; set; }
        [JsonIgnore]
        public List<string> ExpeditionHeros
        {
            get
            {
                if (string.IsNullOrEmpty(ExpeditionHerosJson))
                {
                    return new List<string>();
                }

                // Same rule as AdventureHeros: a new list per read, backed by ExpeditionHerosJson,
                // empty when that text is empty.
                return JsonMapper.ToObject<List<string>>(ExpeditionHerosJson);
            }
        }

        public DateTime ExpeditionEndTime { get; set; }

        [JsonIgnore]
        public bool IsExpedition
        {
            // Any non-empty CurrentExpeditionId counts as an active expedition; setting it to null
            // or empty ends it and also makes IsExpeditionEnd false.
            get { return !string.IsNullOrEmpty(CurrentExpeditionId); }
        }

        /// <summary>
        /// True when an expedition is set and ExpeditionEndTime has passed.
        /// </summary>
        [JsonIgnore]
        public bool IsExpeditionEnd
        {
            get { return IsExpedition && NetMgr.ServerNow > ExpeditionEndTime; }
        }
    }
}
