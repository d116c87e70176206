/*
 * Converts the loaded game configuration tables into one DataPackage of typed settings: prices,
 * shop stock, rewards, levels and chests. GetDataPackage first projects the hero, rune and equip
 * tables into setting lists. It then builds a RateCalculator from those lists plus the free chest
 * ids, and every reward string is parsed against the same lists through BatchParseReward and
 * ParseReward. Later sections depend on these earlier lists. It also depends on Enums.AllRares
 * lining up by index with several per-rarity arrays in the game define. Bad data throws an
 * exception and aborts the whole build, for example an unparsable count, a free chest count above
 * one, or an invalid server time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Model;
using UnityEngine;

/// <summary>
/// Stateless static helper; every method reads the shared GameGloble tables and returns new
/// objects.
/// </summary>
public class DataPackageHelper
{
    /// <summary>
    /// Matches a drop odds entry against a key without regard to case and formats it into rtn. On
    /// an exact match the result is "name|rare-rare|odds", with the lowercased name and the rarity
    /// written twice. On a prefix match the result is "key|suffix|odds". In both forms odds is Odds
    /// plus AddOdds. It returns false with an empty rtn when neither matches.
    /// </summary>
    static bool Check(string checkKey, TreasDropOddsDefine odd, out string rtn)
    {
        checkKey = checkKey.ToLower();
        if (odd.Name.Equals(checkKey, StringComparison.OrdinalIgnoreCase))
        {
            rtn = string.Format("{0}|{1}-{2}|{3}", odd.Name.ToLower(), odd.Rare, odd.Rare, odd.Odds + odd.AddOdds);
            return true;
        }

        // Prefix example: Name "SwordGold" with key "SWORD" gives key "sword", and removing it
        // from "swordgold" leaves suffix "gold". Replace removes every occurrence, not just the
        // leading one.
        if (odd.Name.StartsWith(checkKey, StringComparison.OrdinalIgnoreCase))
        {
            var suffix = odd.Name.ToLower().Replace(checkKey, "");
            rtn = string.Format("{0}|{1}|{2}", checkKey, suffix, odd.Odds + odd.AddOdds);
            return true;
        }

        rtn = "";
        return false;
    }

    /// <summary>
    /// Builds each section of the package in turn and assembles them at the end. The rune, equip
    /// and hero setting lists built first are reused below as the lookup tables for every reward
    /// string, so they must stay before any BatchParseReward or CalRate call.
    /// </summary>
    public static DataPackage GetDataPackage()
    {
        // The neutral flag is true only when ExName equals the fixed literal exactly. Recruiting
        // costs either diamonds alone or coin plus the hero's goods item.
        var heroSetting = GameGloble.HeroConfigs.Select(r => new HeroSetting
        {
            Guid = r.GuidId,
            Rare = r.Rare,
            Race = r.Country,
            UnlockLevel = r.LimitLv,
            IsNeutralHero = r.ExName == "英雄",
            RecruitDiamondCost = new List<ValueItem>
            {
                new ValueItem
                {
                    Type = ValueItemType.Diamond,
                    Count = r.RecruitDiamond,
                },
            },
            RecruitCost = new List<ValueItem>
            {
                new ValueItem
                {
                    Type = ValueItemType.Coin,
                    Count = r.RecruitCoin
                },
                new ValueItem
                {
                    Type = r.GoodsType.ToValueItemType(),
                    Count = r.GoodsCost
                }
            }
        }).ToList();

        var runeSetting = GameGloble.RuneConfigs.Select(r => new RuneSetting
        {
            Rare = r.Rare,
            Guid = r.GuidId,
            Race = r.Race,
            CoinPrice = r.CostShopCoin,
            ArenaCoinPrice = r.CostArenaShopCoin,
        }).ToList();
        var equipSetting = GameGloble.EquipConfigs.Select(r => new EquipSetting
        {
            Rare = r.MyRare,
            Guid = r.GuidId,
            Race = r.Race,
            CoinPrice = r.CostShopCoin,
            ArenaCoinPrice = r.CostArenaShopCoin,
        }).ToList();


        var upgradePrice = new List<EquipUpgradePrice>();
        var starlevel = -1;
        // Produces one entry per star level and rarity: 5 star costs and 4 rarities give 20
        // prices. Every rarity shares that star level's stone count.
        foreach (var t in GameGloble.Data.GetGame().EquipLvupStoneCost)
        {
            // The counter starts at -1 and is incremented before use, so the first cost in
            // EquipLvupStoneCost is level 0.
            starlevel++;
            var starLevelInner = starlevel;
            var nextStarCost = t;
            foreach (var rare in Enums.AllRares)
            {
                // Rarity maps to a value type by adding 2 to its integer value, so rarity 0 gives
                // type 2 and rarity 3 gives type 5. The equip making cost below uses the same
                // mapping.
                var type = (ValueItemType) (2 + (int) rare);
                upgradePrice.Add(new EquipUpgradePrice
                {
                    Rare = rare,
                    Level = starLevelInner,
                    Cost = new List<ValueItem>
                    {
                        new ValueItem
                        {
                            Count = nextStarCost,
                            Type = type,
                        },
                    }
                });
            }
        }

        // Equip crafting costs coin plus CostStone of the rarity-mapped type. Rune crafting, next,
        // always uses StoneRune instead.
        var equipMakePrice = GameGloble.EquipConfigs.Select(r => new EquipMakePrice
        {
            Guid = r.GuidId,
            Cost = new List<ValueItem>
            {
                new ValueItem
                {
                    Count = r.CostCoin,
                    Type = ValueItemType.Coin
                },
                new ValueItem
                {
                    Count = r.CostStone,
                    Type = (ValueItemType) (2 + (int) r.MyRare)
                }
            }
        }).ToList();
        var runeMakePrice = GameGloble.RuneConfigs.Select(r => new RuneMakePrice
        {
            Guid = r.GuidId,
            Cost = new List<ValueItem>
            {
                new ValueItem
                {
                    Count = r.CostCoin,
                    Type = ValueItemType.Coin
                },
                new ValueItem
                {
                    Count = r.CostStone,
                    Type = ValueItemType.StoneRune
                }
            }
        }).ToList();

        // Both RuneReset arrays are indexed by the rarity's integer value, so each must hold an
        // entry for every rarity in AllRares.
        var forgePrice = new List<RuneForgePrice>();
        foreach (var r in Enums.AllRares)
        {
            var stone = GameGloble.Data.GetGame().RuneResetCostStoneCount[(int) r];
            var coin = GameGloble.Data.GetGame().RuneResetCostCoin[(int) r];
            var cost = new List<ValueItem>();
            // A zero or negative amount is left out of the list. A rarity with both amounts at
            // zero therefore gets an empty Cost.
            if (coin > 0)
                cost.Add(new ValueItem
                {
                    Count = coin,
                    Type = ValueItemType.Coin
                });

            if (stone > 0)
                cost.Add(new ValueItem
                {
                    Count = stone,
                    Type = ValueItemType.StoneRune
                });
            forgePrice.Add(new RuneForgePrice
            {
                Rare = r,
                Cost = cost
            });
        }

        var runeSellPrices = new List<RuneSellPrice>();
        // The bound is the shorter of the coin and stone lists. AllRares must be at least as long.
        for (var index = 0; index < Math.Min(GameGloble.Data.GetGame().RuneFenJieGetCoin.Count, GameGloble.Data.GetGame().RuneFenJieGetStone.Count); index++)
        {
            // Gain lists the stone first and the coin second. The rarity is taken by position, so
            // entry 0 of each list belongs to AllRares[0].
            var jsonFenJieGetStone = GameGloble.Data.GetGame().RuneFenJieGetStone[index];
            var jsonFenJieGetCoin = GameGloble.Data.GetGame().RuneFenJieGetCoin[index];
            var priceAble = new RuneSellPrice
            {
                Rare = Enums.AllRares[index],
                Gain = new List<ValueItem>
                {
                    new ValueItem
                    {
                        Count = jsonFenJieGetStone,
                        Type = ValueItemType.StoneRune
                    },
                    new ValueItem
                    {
                        Count = jsonFenJieGetCoin,
                        Type = ValueItemType.Coin
                    }
                }
            };
            runeSellPrices.Add(priceAble);
        }

        var equipSellPrices = new List<EquipSellPrice>();
        // The bound comes only from the stone list. EquipFenJieGetCoin and Enums.AllRares must be
        // at least as long, or indexing throws.
        for (var index = 0; index < GameGloble.Data.GetGame().EquipFenJieGetStone.Count; index++)
        {
            var jsonEquipFenJieGetStone = GameGloble.Data.GetGame().EquipFenJieGetStone[index];
            var jsonEquipFenJieGetCoin = GameGloble.Data.GetGame().EquipFenJieGetCoin[index];
            EquipSellPrice priceAble = null;
            // The BR rarity gets an entry with Rare set and no Gain assigned. Every other rarity
            // gets three gains.
            if (Enums.AllRares[index] == Rare.BR)
            {
                priceAble = new EquipSellPrice
                {
                    Rare = Rare.BR,
                };
            }
            else
            {
                // The rarity is cast from the loop index here, while the BR check reads
                // AllRares[index]. Gain example for index 1: one item of type 4 (2+1+1), the stone
                // count as type 3 (2+1), then the coin count.
                priceAble = new EquipSellPrice
                {
                    Rare = (Rare) index,
                    Gain = new List<ValueItem>
                    {
                        new ValueItem
                        {
                            Count = 1,
                            Type = (ValueItemType) (2 + (index + 1)),
                        },
                        new ValueItem
                        {
                            Count = jsonEquipFenJieGetStone,
                            Type = (ValueItemType) (2 + index),
                        },
                        new ValueItem
                        {
                            Count = jsonEquipFenJieGetCoin,
                            Type = ValueItemType.Coin,
                        }
                    }
                };
            }

            equipSellPrices.Add(priceAble);
        }

        // Each task rewards coin and role experience from its own row. Activity and Target come
        // straight from the table.
        var tasks = GameGloble.TaskConfigs.Select(r => new TaskSetting
        {
            Guid = r.GuidId,
            Activity = r.GetActivity,
            TaskType = r.TaskType,
            Target = r.NeedFinishCount,
            Rewards = new List<AnyItem>
            {
                new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.Coin,
                        Count = r.GetCoin
                    }
                },
                new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.RoleExp,
                        Count = r.GetExp
                    }
                }
            }
        }).ToList();

        // One calculator serves every random range below: activity, shop, chest and free-chest
        // ranges. It is built from the same rune, hero and equip lists that the reward parser
        // uses.
        RateCalculator cal = new RateCalculator(runeSetting, heroSetting, equipSetting,
            GameGloble.TreasureFreeConfigs.Select(r => r.GuidId).ToList());

        var pointSetting =  GameGloble.Data.DailyActivity.Select(r =>
        {
            // The fixed rewards come from the Reward string. RandomRewards holds either no list or
            // exactly one list, depending on whether RandomReward is non-empty.
            var items = BatchParseReward(r.Reward,runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs);

            var randoms = new List<List<RateAnyItem>>();
                if (!string.IsNullOrEmpty(r.RandomReward))
                    randoms.Add(cal.CalRate(r.RandomReward));
            return new ActivityPointSetting
            {
                Guid = r.GuidId,
                Point = r.NeedActivity,
                Rewards = items,
                RandomRewards = randoms
            };
    }).ToList();
        
        // Runes count as sellable when their Index is in RuneShopSell, and equips when their Type
        // is in EquipShopSell. Both lists hold guids for the filtering below.
        var allSellRune = GameGloble.Data.Rune.Where(r => GameGloble.Data.GetGame().RuneShopSell.Contains(r.Index)).Select(r=>r.GuidId).ToList();
        var allSellEquip = GameGloble.Data.Equip.Where(r => GameGloble.Data.GetGame().EquipShopSell.Contains(r.Type)).Select(r=>r.GuidId).ToList();
        
        var shopItemsSettings = GameGloble.ShopConfigs.Select(r =>
        {
            
            // The comparison is exact and case-sensitive. Any string other than "coin", "diamond"
            // or "rmb" falls back to Coin.
            var costType = ValueItemType.Coin;
            if (r.CostType == "coin")
                costType = ValueItemType.Coin;
            else if(r.CostType == "diamond")
                costType = ValueItemType.Diamond;
            else if(r.CostType == "rmb")
                costType = ValueItemType.Rmb;
            
            // RandomRange stays null when the config string is empty. Otherwise, rune and equip
            // entries whose guid is not in the sell lists are removed. Value items and other
            // object types are kept.
            List<RateAnyItem> randomRange = null;
            if (!string.IsNullOrEmpty(r.RandomRange))
            {
                randomRange = cal.CalRate(r.RandomRange);
                randomRange.RemoveAll((item) => item.ObjectItem != null &&
                                                item.ObjectItem.Type == ObjectItemType.Rune &&
                                                !allSellRune.Contains(item.ObjectItem.Guid));
                randomRange.RemoveAll((item) => item.ObjectItem != null &&
                                                item.ObjectItem.Type == ObjectItemType.Equip &&
                                                !allSellEquip.Contains(item.ObjectItem.Guid));
            }

            return new ShopItemSetting
            {
                Guid = r.GuidId,
                Price = new ValueItem
                {
                    Count = r.Cost,
                    Type = costType
                },
                FirstGain = r.FirstGain.CSVLikeConfigToItem(runeSetting, heroSetting, equipSetting),
                Gain = r.Gain.CSVLikeConfigToItem(runeSetting, heroSetting, equipSetting),
                RandomRange = randomRange
            };
        }).ToList();

        // Same sellable lookup as the normal shop, but it reads the arena sell lists. The arena
        // shop then filters the same ShopConfigs rows with these lists.
        var allSellRuneInArena = GameGloble.Data.Rune.Where(r => GameGloble.Data.GetGame().RuneArenaShopSell.Contains(r.Index)).Select(r=>r.GuidId).ToList();
        var allSellEquipInArena = GameGloble.Data.Equip.Where(r => GameGloble.Data.GetGame().EquipArenaShopSell.Contains(r.Type)).Select(r=>r.GuidId).ToList();
        
        // This repeats the normal shop projection row for row. Only the filter lists and the
        // result type differ, so changes to price parsing must be made in both places.
        var shopArenaItemsSettings = GameGloble.ShopConfigs.Select(r =>
        {
            var costType = ValueItemType.Coin;
            if (r.CostType == "coin")
                costType = ValueItemType.Coin;
            else if(r.CostType == "diamond")
                costType = ValueItemType.Diamond;
            else if(r.CostType == "rmb")
                costType = ValueItemType.Rmb;
            
            List<RateAnyItem> randomRange = null;
            if (!string.IsNullOrEmpty(r.RandomRange))
            {
                randomRange = cal.CalRate(r.RandomRange);
                randomRange.RemoveAll((item) => item.ObjectItem != null &&
                                                item.ObjectItem.Type == ObjectItemType.Rune &&
                                                !allSellRuneInArena.Contains(item.ObjectItem.Guid));
                randomRange.RemoveAll((item) => item.ObjectItem != null &&
                                                item.ObjectItem.Type == ObjectItemType.Equip &&
                                                !allSellEquipInArena.Contains(item.ObjectItem.Guid));
            }

            return new ShopArenaItemSetting
            {
                Guid = r.GuidId,
                Price = new ValueItem
                {
                    Count = r.Cost,
                    Type = costType
                },
                FirstGain = r.FirstGain.CSVLikeConfigToItem(runeSetting, heroSetting, equipSetting),
                Gain = r.Gain.CSVLikeConfigToItem(runeSetting, heroSetting, equipSetting),
                RandomRange = randomRange
            };
        }).ToList();

        // Plain per-row copy of the castle table; nothing is derived.
        var castleSetting = GameGloble.CastleConfigs.Select(r => new CastleSetting()
        {
            CastleId = r.CastleId,
            HonorNeed = r.HonorNeed,
            Race = r.Race,
            Lv = r.Lv,
            Bone = r.Bone,
            Coin = r.Coin,
            Food = r.Food,
            Soul = r.Soul,
            Wood = r.Wood,
        }).ToList();

        // Price lists the hero's goods item first and coin second, which is the reverse of the
        // RecruitCost order in the hero settings.
        var trainingTimeSetting = GameGloble.HeroConfigs.Select(r =>
        {
            var runeitem = new ValueItem
            {
                Count = r.GoodsCost,
                Type = r.GoodsType.ToValueItemType()
            };
            return new HeroTrainingSetting()
            {
                Guid = r.GuidId,
                MaxCount = r.MaxRecruitCount,
                Price = new List<ValueItem>
                {
                    runeitem,
                    new ValueItem
                    {
                        Count = r.RecruitCoin,
                        Type = ValueItemType.Coin
                    }
                }
            };
        }).ToList();

        var trainingExpSettings = new List<HeroExpSetting>();
        // Lv is the row index starting at 0. A HeroExp table of 30 rows yields levels 0 to 29.
        for (var i = 0; i < GameGloble.Data.HeroExp.Count; i++)
        {
            var expCost = GameGloble.Data.HeroExp[i].HeroLvupNeedExp;
            trainingExpSettings.Add(new HeroExpSetting
            {
                Lv = i,
                ExpRequire = expCost
            });
        }

        var stageSettings = GameGloble.StageConfigs.Select(r =>
        {
            // The parsed rewards become the base list. The stage's own coin and honor are then
            // merged into matching entries rather than added as duplicates.
            var rewardRough = BatchParseReward(r.Rewards,runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs,  GameGloble.TreasureFreeConfigs);

            // Find returns the first coin entry. If the reward string lists coin twice, only the
            // first one receives r.Coin. Example: "coin_50" with r.Coin 100 gives one coin entry
            // of 150.
            var coinItem = rewardRough.Find(rr => rr.ValueItem != null && rr.ValueItem.Type == ValueItemType.Coin);
            if (coinItem == null)
            {
                coinItem = new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.Coin,
                        Count = 0
                    }
                };
                rewardRough.Add(coinItem);
            }

            // This runs after the null check, so coin is always present, even with a count of 0
            // when both sources are empty.
            coinItem.ValueItem.Count += r.Coin;

            var honorItem = rewardRough.Find(rr => rr.ValueItem != null && rr.ValueItem.Type == ValueItemType.Honor);
            if (honorItem == null)
            {
                honorItem = new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.Honor,
                        Count = 0
                    }
                };
                rewardRough.Add(honorItem);
            }

            honorItem.ValueItem.Count += r.Honor;

            // Role experience is always appended as a new entry with no merge, even when the
            // reward string already contains one.
            rewardRough.Add(new AnyItem
            {
                ValueItem = new ValueItem
                {
                    Type = ValueItemType.RoleExp,
                    Count = r.ExpRole
                }
            });

            var rank1 = BatchParseReward(r.RankReward1,runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs);

            var rank2 = BatchParseReward(r.RankReward2, runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs);

            var firstWin = BatchParseReward(r.FirstWinRewards, runeSetting, equipSetting, heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs);

            return new StageSetting
            {
                Guid = r.GuidId,
                HeroExpGain = r.Exp,
                Rewards = rewardRough,
                BossGuid = r.TavernManId,
                RankReward = new List<RankRewards>
                {
                    new RankRewards
                    {
                        // Ranks 1 to 10 take RankReward2 and ranks 11 to 30 take RankReward1.
                        // Ranks outside 1 to 30 get no rank reward entry.
                        MinRank = 1,
                        MaxRank = 10,
                        Rewards = rank2
                    },
                    new RankRewards
                    {
                        MinRank = 11,
                        MaxRank = 30,
                        Rewards = rank1
                    }
                },
                FirstRewards = firstWin
            };
        }).ToList();

        // Rewards holds one rolled list. RewardsDiamond holds two: the normal roll plus the
        // RewardUseDiamond roll. Each CalRate call builds its own list, so the two copies of
        // Reward are separate objects. OpenCostTime is fixed at 0.
        var queueChestSetting = GameGloble.TreasureFreeConfigs.Select(r =>
        {
            var result = new QueueChestSetting
            {
                Id = r.GuidId,
                FastOpenCost = r.CostDiamond,
                OpenCostTime = 0,
                Rewards = new List<List<RateAnyItem>>
                {
                    cal.CalRate(r.Reward)
                },
                RewardsDiamond = new List<List<RateAnyItem>>
                {
                    cal.CalRate(r.Reward),
                    cal.CalRate(r.RewardUseDiamond)
                }
            };
            return result;
        }).ToList();

        // The four range strings of a shop chest are combined into one rate list by a single
        // CalRate call.
        var shopChestSetting = GameGloble.TreasureShopConfigs.Select(r => new ShopChestSetting
        {
            Guid = r.GuidId,
            Limit = false,
            Rewards = cal.CalRate(r.Range, r.Range1, r.Range2, r.Range3)
        }).ToList();

        var roleLevelSetting = new List<RoleLevelSetting>();
        // CurrentLv is the row index starting at 0. The levels are built first so the next loop
        // can attach rewards to them.
        for (var i = 0; i < GameGloble.Data.PlayerExp.Count; i++)
        {
            var expCost = (GameGloble.Data.PlayerExp[i].PlayerLvupNeedExp);
            roleLevelSetting.Add(new RoleLevelSetting()
            {
                CurrentLv = i,
                ExpNeeded = expCost,
                Rewards = new List<AnyItem>(),
            });
        }

        for (var i = 0; i < roleLevelSetting.Count; i++)
        {
            var setting = roleLevelSetting[i];
            // A reward row with Lv n attaches to CurrentLv n-1, so a row with Lv 1 belongs to
            // level 0. When rows repeat, Find takes the first match.
            var reward = GameGloble.Data.RoleLevelRewards.Find(r => r.Lv - 1 == setting.CurrentLv);

            // A level with no reward row only logs a warning and keeps its empty Rewards list; the
            // build continues.
            if (reward == null)
            {
                Debug.LogWarning($"Globle.TreasureLvRewardsConfigs中没有找到等级{setting.CurrentLv}的配置");
                continue;
            }

            setting.Rewards.AddRange(BatchParseReward(reward.Reward,runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs,  GameGloble.TreasureFreeConfigs));
        }

        var heroOverStartSettings = new List<HeroOverStartSetting>();
        // The position in HeroToDiamond selects the rarity from AllRares, so the list must not be
        // longer than AllRares.
        for (var index = 0; index < GameGloble.Data.GetGame().HeroToDiamond.Count; index++)
        {
            var needCount = GameGloble.Data.GetGame().HeroToDiamond[index];
            heroOverStartSettings.Add(new HeroOverStartSetting
            {
                Rare = Enums.AllRares[index],
                Diamond = needCount
            });
        }

        var castleUnlockSettings = new List<CastleUnlockSetting>();
        // Count is position plus one. NextRaceOpen [10, 20] gives "1 castle at role level 10" and
        // "2 castles at role level 20".
        for (var index = 0; index < GameGloble.Data.GetGame().NextRaceOpen.Count; index++)
        {
            var openLv = GameGloble.Data.GetGame().NextRaceOpen[index];
            castleUnlockSettings.Add(new CastleUnlockSetting
            {
                Count = index + 1,
                RoleLv = openLv
            });
        }

        // GetExp feeds both HeroGainExp and the RoleExp reward, so the two always carry the same
        // value.
        var adventureEnemySettings = GameGloble.Data.ChapterMonster.Select(r => new AdventureEnemySetting()
        {
            Guid = r.GuidId,
            HeroGainExp = r.GetExp,
            Rewards = new List<AnyItem>
            {
                new AnyItem
                {
                    ValueItem = new ValueItem()
                    {
                        Type = ValueItemType.Coin,
                        Count = r.GetCoin
                    }
                },
                new AnyItem()
                {
                    ValueItem = new ValueItem()
                    {
                        Type = ValueItemType.RoleExp,
                        Count = r.GetExp
                    }
                }
            }
        }).ToList();

        var expeditionSetting = GameGloble.Data.Expedition.Select(r =>
        {
            var setting = new ExpeditionSetting()
            {
                Guid = r.GuidId,
                Race = r.Race,
                Duration = r.Duration,
                Chapter = r.Chapter,
                GetExp = r.GetExp,
            };
            // The single price item's type is converted from the row's CostType string through the
            // shared extension.
            setting.Prices = new List<ValueItem>
            {
                new ValueItem
                {
                    Type = r.CostType.ToValueItemType(),
                    Count = r.CostVal
                }
            };
            setting.Rewards = new List<AnyItem>();

            // This replaces the empty list assigned above with the parsed reward list.
            var anyItems = BatchParseReward(r.Rewards,runeSetting,equipSetting, heroSetting, GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs);

            setting.Rewards = anyItems;
            return setting;
        }).ToList();

        var leaderSetting = GameGloble.Data.RoleJob.Select(r => new LeaderSetting
        {
            Guid = r.GuidId,
            Race = r.Race,
        }).ToList();

        var adventureSetting = GameGloble.Data.ChapterRewards.Select(r =>
        {
            // The fixed coin, honor and role experience come first, and the parsed rewards follow.
            // Unlike in stages, coin or honor in the reward string is not merged with them, so
            // both entries remain.
            var rewards = new List<AnyItem>
            {
                new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.Coin,
                        Count = r.Coin
                    }
                },
                new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.Honor,
                        Count = r.Honor
                    }
                },
                new AnyItem
                {
                    ValueItem = new ValueItem
                    {
                        Type = ValueItemType.RoleExp,
                        Count = r.ExpRole
                    }
                }
            };
            rewards.AddRange(BatchParseReward(r.Rewards,runeSetting,equipSetting,heroSetting, GameGloble.TreasureShopConfigs,  GameGloble.TreasureFreeConfigs));
            return new AdventureSetting()
            {
                Stage = r.Stage,
                Chapter = r.Chapter,
                Race = r.Race,
                HeroGainExp = r.Exp,
                Rewards = rewards,
            };
        }).ToList();

        var shopRefreshPriceSetting = new List<ShopRefreshPriceSetting>();
        // Index is the position in ShopRefreshCostDiamond, so refresh number 0 costs the first
        // value.
        for (var index = 0; index < GameGloble.Data.GetGame().ShopRefreshCostDiamond.Count; index++)
        {
            var diamond = GameGloble.Data.GetGame().ShopRefreshCostDiamond[index];
            shopRefreshPriceSetting.Add(new ShopRefreshPriceSetting
            {
                Index = index,
                Prices = new List<ValueItem>
                {
                    new ValueItem
                    {
                        Type = ValueItemType.Diamond,
                        Count = diamond
                    }
                }
            });
        }

        // The arena win and lose fields are parsed as full reward strings, so they may name any
        // item, not just coin.
        var gameSetting =new GameSetting()
        {
            FreeChestRandomRange = cal.CalRate(GameGloble.Data.Game[0].FreeChestRange),
            ArenaLoseRewards = BatchParseReward(GameGloble.Data.GetGame().ArenaLostGetCoin, runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs),
            ArenaWinRewards = BatchParseReward(GameGloble.Data.GetGame().ArenaWinGetCoin, runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs),
        };

        // Every free chest entry is tagged through its ValueItem. A count above 1 throws and
        // aborts the whole package build.
        foreach (var c in gameSetting.FreeChestRandomRange)
        {
            if (c.ValueItem.Count > 1)
                throw new Exception("免费宝箱数量只能为1");
            c.ValueItem.Extra2 = "freechest";
        }

        var arenaRewardsSetting = GameGloble.Data.ArenaReward.Select(r => new ArenaRewardSetting()
        {
            Guid = r.GuidId,
            WinTimes = r.WinCount,
            AnyItems = BatchParseReward(r.Reward,runeSetting,equipSetting,heroSetting,GameGloble.TreasureShopConfigs, GameGloble.TreasureFreeConfigs)
        }).ToList();

        try
        {
            // The parsed times are discarded; the calls only validate the format. On failure the
            // error is logged and the exception rethrown, so no package is returned.
            DateTime.Parse(GameGloble.Data.GetGame().ServerOpenTime);
            DateTime.Parse(GameGloble.Data.GetGame().ServerCloseTime);
        }
        catch (Exception e)
        {
            Debug.LogError("服务器开启和关闭时间格式不正确");
            Debug.LogException(e);
            throw;
        }

        // The package holds the lists built above plus the game define object itself.
        var dataPackage = new DataPackage
        {
            EquipUpgradePrices = upgradePrice,
            EquipMakePrices = equipMakePrice,
            RuneMakePrices = runeMakePrice,
            RuneForgePrices = forgePrice,
            RuneSellPrices = runeSellPrices,
            RuneSettings = runeSetting,
            EquipSellPrices = equipSellPrices,
            EquipSettings = equipSetting,
            AllTasks = tasks,
            ActivityPointSettings = pointSetting,
            HeroSetting = heroSetting,
            ShopItemsSettings = shopItemsSettings,
            ShopArenaItemsSettings = shopArenaItemsSettings,
            CastleSettings = castleSetting,
            HeroTrainingSettings = trainingTimeSetting,
            HeroExpSettings = trainingExpSettings,
            StageSettings = stageSettings,
            QueueChestSettings = queueChestSetting,
            ShopChestSettings = shopChestSetting,
            RoleLevelSettings = roleLevelSetting,
            HeroOverStartSettings = heroOverStartSettings,
            CastleUnlockSettings = castleUnlockSettings,
            AdventureEnemySettings = adventureEnemySettings,
            LeaderSettings = leaderSetting,
            ExpeditionSettings = expeditionSetting,
            AdventureSettings = adventureSetting,
            ShopRefreshPriceSettings = shopRefreshPriceSetting,
            GameSetting = gameSetting,
            ArenaRewardSettings = arenaRewardsSetting,
            GameDefine = GameGloble.Data.GetGame()
        };
        return dataPackage;
    }

    /// <summary>
    /// Splits the string on ';' and concatenates each piece's parsed items in order. A trailing ';'
    /// yields an extra empty piece for ParseReward. A null string throws.
    /// </summary>
    private static List<AnyItem> BatchParseReward(string rewardConfigs,List<RuneSetting>  runeSetting,List<EquipSetting> equipSetting,
    List<HeroSetting> heroSetting,List<TreasureShopDefine> TreasureShopConfigs, List<TreasureFreeDefine> TreasureFreeDefines)
    {
        var result = new List<AnyItem>();
        
        var split = rewardConfigs.Split(';');
        foreach (var sp in split)
        {
            var items = ParseReward(sp,runeSetting,equipSetting,heroSetting,TreasureShopConfigs,TreasureFreeDefines);
            
            result.AddRange(items);
        }
        return result;
    }

    /// <summary>
    /// Parses one "guid_count" piece. The count defaults to 1, and parts after the second are
    /// ignored. The guid is checked against every table in turn, so a guid found in several tables
    /// yields items from each, and an unknown guid yields an empty list.
    /// </summary>
    private static List<AnyItem> ParseReward(string sp, List<RuneSetting> runeSetting, List<EquipSetting> equipSetting, 
        List<HeroSetting> heroSetting,List<TreasureShopDefine> TreasureShopConfigs,List<TreasureFreeDefine> TreasureFreeDefines
        )
    {
        var res = new List<AnyItem>();
        
        var kv = sp.Split('_');
        var guid = kv[0];

        var count = 1;
        if (kv.Length > 1)
        {
            // int.Parse throws on a non-numeric count, which stops the whole package build.
            count = int.Parse(kv[1]);
        }

        if (runeSetting.Find(rr=>rr.Guid == guid) != null)
        {
            // Object items are expanded into one entry per unit: "rune01_3" for a known rune guid
            // gives three separate Rune entries.
            for (var i = 0; i < count; i++)
            {
                res.Add(new AnyItem()
                {
                    ObjectItem = new ObjectItem
                    {
                        Type = ObjectItemType.Rune, 
                        Guid = guid,
                    }
                });
            }
        }

        if (equipSetting.Find(rr=>rr.Guid == guid) != null)
        {
            for (var i = 0; i < count; i++)
            {
                res.Add(new AnyItem()
                {
                    ObjectItem = new ObjectItem
                    {
                        Type = ObjectItemType.Equip, 
                        Guid = guid,
                    }
                });
            }
        }

        if (heroSetting.Find(rr=>rr.Guid == guid) != null)
        {
            for (var i = 0; i < count; i++)
            {
                res.Add(new AnyItem()
                {
                    ObjectItem = new ObjectItem
                    {
                        Type = ObjectItemType.Hero, 
                        Guid = guid,
                    }
                });
            }
        }

        // Value types match by enum name without regard to case: "Diamond_50" becomes one Diamond
        // entry with a count of 50, not fifty entries.
        foreach (var v in Enums.AllValueItemType)
        {
        var value = v.ToString().ToLower();
        if (guid.ToLower() == value)
        {
        res.Add(new AnyItem()
        {
        ValueItem = new ValueItem
        {
            Type = v,
            Count = count
        }
        });
        }
        }
        // A shop chest guid becomes a single Treasure value entry, with the guid stored in Extra
        // and the count kept as Count.
        if (TreasureShopConfigs.Find(rr=>rr.GuidId == guid) != null)
        {
            res.Add(new AnyItem()
            {
                ValueItem = new ValueItem
                {
                    Type = ValueItemType.Treasure,
                    Extra = (string)guid,
                    Count = count
                }
            });
        }
        
        // A free chest guid follows the same pattern but with the QueueTreasure type.
        if (TreasureFreeDefines.Find(rr=>rr.GuidId == guid) != null)
        {
            res.Add(new AnyItem()
            {
                ValueItem = new ValueItem
                {
                    Type = ValueItemType.QueueTreasure,
                    Extra = (string)guid,
                    Count = count
                }
            });
        }
        return res;
    }
}
