/*
 * Turns drop-table text into normalized weighted reward lists. CalRate splits the text into
 * Key|Key2|Rate entries and classifies each one as a counted value item, a chest, a specific
 * equip, rune or hero id, or a rarity group of equip, rune or hero settings, collecting the
 * results as TextItem weights. GetRate expands rarity groups into their member settings, and
 * FindGuid checks specific ids against the setting lists given at construction. The weights are
 * then divided by their sum, and TextItem.ToReward turns each one into a RateAnyItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Game.Model
{
    /// <summary>
    /// 掉落计算器
    /// </summary>
    public class RateCalculator
    {
        private List<RuneSetting> runes;
        private List<HeroSetting> heros;
        private List<EquipSetting> equips;
        private List<string> chestIds;
        /// <summary>
        /// Keeps the given lists by reference; chestIds is used both when classifying entries and
        /// when converting them to rewards.
        /// </summary>
        public RateCalculator(List<RuneSetting> runes, List<HeroSetting> heros, List<EquipSetting> equips, List<string> chestIds)
        {
            this.runes = runes;
            this.heros = heros;
            this.equips = equips;
            this.chestIds = chestIds;
        }

        /// <summary>
        /// One parsed entry: Key is the item kind or name, Key2 its count, id or rarity filter, and
        /// Rate its raw weight.
        /// </summary>
        private class RateTemp
        {
            public string Key;
            public string Key2;
            public double Rate;
        }

        /// <summary>
        /// Accumulated weight for one resolved key; Count stays 1 for equip, rune and hero entries,
        /// and Rate becomes a fraction after normalization.
        /// </summary>
        private class TextItem
        {
            public string Key;
            public int Count = 1;
            public double Rate;

            /// <summary>
            /// Tries exact value-type names first, then object-type name prefixes (keeping the
            /// whole key as Guid), then chest ids; a key matching none returns null, and CalRate
            /// puts that null into its result list as is.
            /// </summary>
            public RateAnyItem ToReward(List<string> chestIds)
            {
                //尝试将key解析成ValueType类型
                foreach (var valueType in Enums.AllValueItemType)
                {
                    if (Key.Equals(valueType.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return new RateAnyItem()
                        {
                            Rate = this.Rate,
                            ValueItem = new ValueItem()
                            {
                                Count = this.Count,
                                Type = valueType
                            }
                        };
                    }
                }

                //尝试将key解析成itemType类型
                foreach (var valueType in Enums.AllObjectItemType)
                {
                    if (Key.StartsWith(valueType.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return new RateAnyItem()
                        {
                            Rate = this.Rate,
                            ObjectItem = new ObjectItem()
                            {
                                Type = valueType,
                                Guid = Key
                            }
                        };
                    }
                }

                foreach (var chestId in chestIds)
                {
                    if (chestId.Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return new RateAnyItem()
                        {
                            Rate = this.Rate,
                            ValueItem = ValueItem.QueueChest(chestId, Count)
                        };
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// A null or empty config yields an empty list.
        /// </summary>
        public List<RateAnyItem> CalRate(string randomConfig)
        {
            if (string.IsNullOrEmpty(randomConfig))
            {
                return new List<RateAnyItem>();
            }
            List<TextItem> textItems = new List<TextItem>();

            List<RateTemp> rateTemps = new List<RateTemp>();

            // Full-width commas and every kind of line break become entry separators, so one entry
            // per line works the same as a comma-separated list.
            randomConfig = randomConfig.Replace("，", ",").Replace("\r\n", ",").Replace("\r", ",").Replace("\n", ",");

            foreach (var sp in randomConfig.Split(','))
            {
                var sps = sp.Split('|');
                // Entries without exactly three '|' parts, including blank ones left by trailing
                // separators, are skipped; a non-numeric rate makes double.Parse throw.
                if (sps.Length == 3)
                {
                    var tem = new RateTemp()
                    {
                        Key = sps[0],
                        Key2 = sps[1],
                        Rate = double.Parse(sps[2])
                    };
                    rateTemps.Add(tem);
                }
            }

            //存储itemID 与相关的权重（概率）
            foreach (var rateTemp in rateTemps)
            {
                bool IsAdd = false;

                int count = 0;

                //鉴定是否是自定义物品
                if (int.TryParse(rateTemp.Key2, out count))
                {
                    //尝试将key解析成ValueType类型
                    foreach (ValueItemType valueType in Enums.AllValueItemType)
                    {
                        if (rateTemp.Key.Equals(valueType.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            textItems.Add(new TextItem()
                            {
                                Rate = rateTemp.Rate,
                                Count = count,
                                Key = rateTemp.Key
                            });
                            IsAdd = true;
                            break;
                        }
                    }
                }


                // Chest keys are stored lower-cased, and Key2 must be an integer here because
                // int.Parse throws otherwise.
                if (!IsAdd)
                {
                    //检测是否是宝箱Id
                    foreach (var chestId in chestIds)
                    {
                        if (chestId.Equals(rateTemp.Key,
                            StringComparison.OrdinalIgnoreCase))
                        {
                            textItems.Add(new TextItem()
                            {
                                Key = rateTemp.Key.ToLower(),
                                Count = int.Parse(rateTemp.Key2), Rate = rateTemp.Rate
                            });
                            IsAdd = true;
                            break;
                        }
                    }

                    if (!IsAdd)
                    {
                        // These keys match case-sensitively, unlike value and chest keys. An
                        // integer Key2 names one item, so "equip" and "12" give id "equip12"; a
                        // repeat of that id is ignored and keeps the first rate, and an id absent
                        // from all three setting lists throws after being added.
                        switch (rateTemp.Key)
                        {
                            case "equip":
                            case "rune":
                            case "hero":
                                int tId;
                                if (int.TryParse(rateTemp.Key2, out tId))
                                {
                                    var id = rateTemp.Key + rateTemp.Key2;
                                    var first = textItems.Find(r => r.Key == id);
                                    if (first != null)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        textItems.Add(new TextItem()
                                        {
                                            Key = id,
                                            Rate = rateTemp.Rate,
                                        });

                                        var findAll = FindGuid(id);
                                        if (findAll != null)
                                            continue;

                                        throw new Exception("没有找到特定物品ID : " + id);
                                    }
                                }

                                break;
                        }

                        // Reached only when Key2 is not an integer; it is then read as a rarity or
                        // rarity-race filter over the matching setting list, and any other unknown
                        // key adds nothing.
                        switch (rateTemp.Key)
                        {
                            case "equip":
                                GetRate(rateTemp, textItems, equips.Cast<ItemSetting>().ToList());
                                break;
                            case "rune":
                                GetRate(rateTemp, textItems, runes.Cast<ItemSetting>().ToList());
                                break;
                            case "hero":
                                GetRate(rateTemp, textItems, heros.Cast<ItemSetting>().ToList());
                                break;
                        }
                    }
                }
            }

            // Normalization example: raw rates 2 and 6 become 0.25 and 0.75. If every rate is 0,
            // each result is 0/0, which is NaN.
            double sumRate = 0;
            foreach (var textItem in textItems)
            {
                sumRate += textItem.Rate;
            }

            foreach (var textItem in textItems)
            {
                textItem.Rate /= sumRate;
            }

            return textItems.Select(r => r.ToReward(chestIds)).ToList();
        }

        /// <summary>
        /// Searches equips, then runes, then heroes, and returns the first setting with exactly
        /// that Guid, or null.
        /// </summary>
        private ItemSetting FindGuid(string guid)
        {
            ItemSetting res = equips.Find(r => r.Guid == guid);
            if (res != null)
                return res;
            res = runes.Find(r => r.Guid == guid);
            if (res == null)
            {
                res = heros.Find(r => r.Guid == guid);
            }
            return res;
        }

        /// <summary>
        /// Expands a group entry into its member settings. Key2 is either a rarity name or
        /// rarity-race, only the first two '-' parts count, and a name that matches nothing leaves
        /// List.Find's default value for its type.
        /// </summary>
        private void GetRate(RateTemp rateTemp, List<TextItem> textItems, List<ItemSetting> itemSettings)
        {
            Rare searchRare;
            List<ItemSetting> findAll;
            if (rateTemp.Key2.Contains("-"))
            {
                string[] sps = rateTemp.Key2.Split('-');
                string rareStr = sps[0];
                string raceStr = sps[1];
                searchRare = Enums.AllRares.Find(r => r.ToString().Equals(rareStr, StringComparison.OrdinalIgnoreCase));
                var searchRace = Enums.AllRace.Find(r => r.ToString().Equals(raceStr, StringComparison.OrdinalIgnoreCase));

                findAll = itemSettings.FindAll(r => r.Rare == searchRare && r.Race == searchRace);
            }
            else
            {
                searchRare = Enums.AllRares.Find(r => r.ToString().Equals(rateTemp.Key2, StringComparison.OrdinalIgnoreCase));

                findAll = itemSettings.FindAll(r => r.Rare == searchRare);
            }

            // Members already in textItems keep their earlier weight and are not added again.
            var allNeedAdd = findAll.FindAll(r => textItems.Find(r2 => r2.Key == r.Guid) == null);//根据权重还没有分配的装备


            var findItems = textItems.Where(r=> findAll.Find(r2=>r2.Guid == r.Key)!=null).ToList();

            double hasCost = 0;
            foreach (var findItem in findItems)
            {
                hasCost += findItem.Rate;
            }
            // The group's rate, minus what its members already hold, is split evenly among the
            // rest. Example: group rate 10, one member already at 4 and three others left gives
            // each 2. Only items listed earlier in the config are deducted, and nothing is added
            // when the remainder is 0 or less.
            var lastRate = rateTemp.Rate - hasCost;

            if (lastRate > 0)
            {
                textItems.AddRange(allNeedAdd.Select(add => new TextItem()
                {
                    Key = @add.Guid,
                    Rate = lastRate/allNeedAdd.Count,
                }));
            }
        }

        /// <summary>
        /// Runs each config separately; null input returns an empty list, and configs that yield
        /// nothing are logged and dropped, so result positions may not match input positions.
        /// </summary>
        public List<List<RateAnyItem>> CalRate(params string[] randomConfig)
        {
            var res = new List<List<RateAnyItem>>();
            if (randomConfig != null)
            {
                foreach (string config in randomConfig)
                {
                    var cal = CalRate(config);
                    if (cal.Count == 0)
                    {
                        Debug.LogWarning("生成的配置为空 : " + config);
                        continue;
                    }
                    res.Add(cal);
                }
            }
            return res;
        }
    }
}
