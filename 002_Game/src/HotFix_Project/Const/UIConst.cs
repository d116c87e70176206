/*
 * Central UI constants and lookups: a design resolution, a table of item display records, rarity
 * labels and colours, frame sprite names, skill text images and colours, and attribute tooltips.
 * GetDisplayInfo resolves an item key first against the fixed ItemDisplays table, then against
 * rune, equipment and free-treasure configs in GameGloble, and otherwise falls back to the table's
 * first entry. GetFrameIcon builds a key into Frames with the same kind of default fallback.
 * SyncConfig renames treasure-shop entries in ItemDisplays from config, and because lookups hand
 * out the shared table objects, later lookups show the new names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Model;
using UnityEngine;

namespace HotFix_Project.Const
{
    public static class UIConst
    {
        public static int UI_Height = 1334;

        /// <summary>
        /// Width is scaled so the UI is 1334 units high at the screen's aspect ratio. A 1080×1920
        /// portrait screen gives 1334/1920*1080 = 750.375, truncated to 750. It is computed once
        /// when the class is first initialised, so later changes to UI_Height or the screen size do
        /// not update it.
        /// </summary>
        public static int UI_Width = (int) (UI_Height/(float) Screen.height*Screen.width);
        // 物品列表，其中包括一些物品的显示和货币类的大图片
        private static List<ItemDisplayInfo> ItemDisplays = new List<ItemDisplayInfo>()
        {
            new ItemDisplayInfo()
            {
                // GetDisplayInfo falls back to ItemDisplays[0], so this default entry must stay
                // first. The requested key is lowercased before comparison, so every Key here must
                // be lowercase. That is why the enum-based and treasureShop keys call ToLower.
                Key = "default",
                DisplayName = "未知物品",
                Icon = "missing",
                CountFormat = "{0}个"
            },
            new ItemDisplayInfo()
            {
                Key = "coin",
                DisplayName = "金币",
                Icon = "coin",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "arenacoin",
                DisplayName = "银币",
                Icon = "arenaCoin",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "exp",
                DisplayName = "经验",
                Icon = "exp",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "roleexp",
                DisplayName = "主角经验",
                Icon = "exp",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "honor",
                DisplayName = "荣誉",
                Icon = "rongyu1",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "power",
                DisplayName = "体力",
                Icon = "Power",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "diamond",
                DisplayName = "钻石",
                Icon = "diamond",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "fatigue",
                DisplayName = "精力",
                Icon = "fatigue",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "bone",
                DisplayName = "骨头",
                Icon = "goods_bone",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "food",
                DisplayName = "食物",
                Icon = "goods_food",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "soul",
                DisplayName = "灵魂",
                Icon = "goods_soul",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = "wood",
                DisplayName = "木材",
                Icon = "goods_wood",
                CountFormat = "{0}"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneEquipN.ToString().ToLower(),
                DisplayName = "铁矿石",
                Icon = "stone_equip_n",
                CountFormat = "{0}",
                FrameIcon = "item-n"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneEquipR.ToString().ToLower(),
                DisplayName = "绿宝石",
                Icon = "stone_equip_r",
                CountFormat = "{0}",
                FrameIcon = "item-r"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneEquipSR.ToString().ToLower(),
                DisplayName = "蓝宝石",
                Icon = "stone_equip_sr",
                CountFormat = "{0}",
                FrameIcon = "item-sr"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneEquipSSR.ToString().ToLower(),
                DisplayName = "紫水晶",
                Icon = "stone_equip_ssr",
                CountFormat = "{0}",
                FrameIcon = "item-ssr"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneEquipER.ToString().ToLower(),
                DisplayName = "圣灵石",
                Icon = "stone_equip_er",
                CountFormat = "{0}",
                FrameIcon = "item-er"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneEquipBR.ToString().ToLower(),
                DisplayName = "混沌の岩",
                Icon = "stone_equip_br",
                CountFormat = "{0}",
                FrameIcon = "item-br"
            },
            new ItemDisplayInfo()
            {
                Key = ValueItemType.StoneRune.ToString().ToLower(),
                DisplayName = "铭文石",
                Icon = "stone_rune",
                CountFormat = "{0}",
                FrameIcon = "item-n"
            },
            new ItemDisplayInfo()
            {
                Key = "treasureShop00".ToLower(),
                DisplayName = "新人超值宝箱",
                Icon = "treasureShop00",
                CountFormat = "{0}个",
                FrameIcon = "item-n"
            },
            new ItemDisplayInfo()
            {
                Key = "treasureShop01".ToLower(),
                DisplayName = "勇者宝箱",
                Icon = "treasureShop01",
                CountFormat = "{0}个",
                FrameIcon = "item-n"
            },
            new ItemDisplayInfo()
            {
                Key = "treasureShop02".ToLower(),
                DisplayName = "亡灵宝箱",
                Icon = "treasureShop02",
                CountFormat = "{0}个",
                FrameIcon = "item-n"
            },
            new ItemDisplayInfo()
            {
                Key = "treasureShop03".ToLower(),
                DisplayName = "精灵宝箱",
                Icon = "treasureShop03",
                CountFormat = "{0}个",
                FrameIcon = "item-n"
            },
            new ItemDisplayInfo()
            {
                Key = "treasureShop04".ToLower(),
                DisplayName = "诅咒宝箱",
                Icon = "treasureShop04",
                CountFormat = "{0}个",
                FrameIcon = "item-n"
            }
        };

        /// <summary>
        /// Table hits are case-insensitive. The config searches, however, match GuidId against the
        /// key exactly as given, and the substring tests for rune, equip and treasureFree are
        /// case-sensitive. A key holding several of these substrings is checked against each config
        /// in turn, and a later match overwrites fields set earlier. With autoFallback false, an
        /// unknown key returns a fresh object whose Key is still null, so callers can test Key to
        /// detect a miss. A null key throws.
        /// </summary>
        public static ItemDisplayInfo GetDisplayInfo(string key, bool autoFallback = true)
        {
            string lowcast = key.ToLower();
            // This returns the shared instance from the table, not a copy, so a caller that edits
            // it changes what every later lookup sees.
            ItemDisplayInfo res = ItemDisplays.FirstOrDefault(r => r.Key == lowcast);
            if (res != null)
            {
                return res;
            }
            ItemDisplayInfo info = new ItemDisplayInfo();
            if (key.Contains("rune"))
            {
                RuneDefine def = GameGloble.RuneConfigs.FirstOrDefault(p => p.GuidId == key);
                if (def != null)
                {
                    info.Key = key;
                    info.Icon = def.ImageId;
                    // Index is zero-based and shown one-based, so Index 0 reads as (1号) after the
                    // name and code.
                    info.DisplayName = string.Format("{0}{1}({2}号)", def.Name, def.Code, def.Index + 1);
                }
            }

            if (key.Contains("equip"))
            {
                EquipDefine def = GameGloble.EquipConfigs.FirstOrDefault(p => p.GuidId == key);
                if (def != null)
                {
                    info.Key = key;
                    info.Icon = def.ImageId;
                    info.DisplayName = def.Name;
                }
            }

            if (key.Contains("treasureFree"))
            {
                TreasureFreeDefine def =
                    GameGloble.Data.TreasureFree.FirstOrDefault(p => p.GuidId == key);
                if (def != null)
                {
                    info.Key = key;
                    info.Icon = def.ImageId;
                    // Only the free-treasure branch sets Icon2.
                    info.Icon2 = def.ImageId2;
                    info.DisplayName = def.Name;
                }
            }

            // Key doubles as the found flag because each successful branch sets it. On fallback,
            // an error is logged and the shared default entry itself is returned.
            if (string.IsNullOrEmpty(info.Key) && autoFallback)
            {
                Debug.LogError(string.Format("没有找到类型为{0}的显示信息，现在Fallback为default", key));
                info = ItemDisplays[0];
            }

            return info;
        }

        /// <summary>
        /// Six rich-text labels using Unity's color tag, read by position. RareToColor has the same
        /// count, so one index fits both lists, and an index outside 0 to 5 throws.
        /// </summary>
        public static List<string> RareToWord = new List<string>()
        {
            "<color=white>普通</color>",
            "<color=lime>稀有级</color>",
            "<color=aqua>传说级</color>",
            "<color=magenta>不朽级</color>",
            "<color=yellow>史诗级</color>",
            "<color=#FF7900FF>Bug级</color>",
        };

        public static List<Color> RareToColor = new List<Color>()
        {
            Color.white,
            Color.green,
            Color.blue,
            Color.magenta,
            Color.yellow,
            Color.red,
        };

        /// <summary>
        /// An empty or null key yields default. A key alone is used as given without lowercasing,
        /// so "equip-sr" hits but "Equip-SR" misses. With param, the pair is joined by a hyphen and
        /// lowercased, so ("Equip", "SR") becomes equip-sr and returns zhuangbei2. A miss logs an
        /// error and returns the default sprite.
        /// </summary>
        public static string GetFrameIcon(string key, string param = null)
        {
            string lowcast = "default";
            if (!string.IsNullOrEmpty(key))
            {
                if (string.IsNullOrEmpty(param))
                {
                    lowcast = key;
                }
                else
                {
                    lowcast = string.Format("{0}-{1}", key, param).ToLower();
                }
            }

            if (!Frames.ContainsKey(lowcast))
            {
                Debug.LogError(string.Format("没有找到Frame({0}),现在Fallback为default", lowcast));
                lowcast = "default";
            }
            // The ContainsKey check above keeps this lookup from throwing as long as Frames keeps
            // its default entry.
            return Frames[lowcast];
        }

        /// <summary>
        /// Keys are lowercase family-rarity pairs for equip, rune, item and dizuo, each with
        /// suffixes n, r, sr, ssr, er and br. Rune and item frames share the same sprites, and
        /// default uses the same sprite as rune-n. The FrameIcon values in ItemDisplays name keys
        /// from this table.
        /// </summary>
        public static Dictionary<string, string> Frames = new Dictionary<string, string>()
        {
            {"default", "mingwen0"},
            //装备底框
            {"equip-n", "zhuangbei0"},
            {"equip-r", "zhuangbei1"},
            {"equip-sr", "zhuangbei2"},
            {"equip-ssr", "zhuangbei3"},
            {"equip-er", "zhuangbei4"},
            {"equip-br", "zhuangbei5"},
            //符文底框
            {"rune-n", "mingwen0"},
            {"rune-r", "mingwen1"},
            {"rune-sr", "mingwen2"},
            {"rune-ssr", "mingwen3"},
            {"rune-er", "mingwen4"},
            {"rune-br", "mingwen5"},
            // 物品底框
            {"item-n", "mingwen0"},
            {"item-r", "mingwen1"},
            {"item-sr", "mingwen2"},
            {"item-ssr", "mingwen3"},
            {"item-er", "mingwen4"},
            {"item-br", "mingwen5"},
            // 道具底座
            {"dizuo-n", "daojudizuo0"},
            {"dizuo-r", "daojudizuo1"},
            {"dizuo-sr", "daojudizuo2"},
            {"dizuo-ssr", "daojudizuo3"},
            {"dizuo-er", "daojudizuo4"},
            {"dizuo-br", "daojudizuo5"},
        };

        /// <summary>
        /// Maps a skill name to the sprite used for its text, and several skills share a sprite,
        /// such as all five 削减 skills. Indexing with a name that is not listed throws, so callers
        /// need TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<string, string> SkillTextImage = new Dictionary<string, string>()
        {
            {"毒化攻击", "buffWord毒"},
            {"麻痹攻击", "buffWord麻"},
            {"诅咒攻击", "buffWord咒"},
            {"冰冻攻击", "buffWord冰"},
            {"火焰攻击", "buffWord炎"},
            {"火焰引燃", "buffWord炎"},
            {"火焰引燃x2", "buffWord炎"},
            {"封印攻击", "buffWord封"},
            {"解除攻击", "buffWord解"},
            {"流血攻击", "buffWord血"},
            {"鲜血诅咒", "buffWord鲜血"},
            {"削减攻击", "buffWord削"},
            {"削减防御", "buffWord削"},
            {"削减速度", "buffWord削"},
            {"削减魔力", "buffWord削"},
            {"削减属性", "buffWord削"},
        };

        /// <summary>
        /// Holds the same sixteen skill names as SkillTextImage. Each Color32 converts implicitly
        /// to a Unity Color.
        /// </summary>
        public static Dictionary<string, Color> SkillTextCloColors =
            new Dictionary<string, Color>()
            {
                //冰
                {"冰冻攻击", new Color32(150, 255, 255, 255)},
                //火
                {"火焰攻击", new Color32(255, 153, 33, 255)},
                //火
                {"火焰引燃", new Color32(255, 153, 33, 255)},
                //火
                {"火焰引燃x2", new Color32(255, 153, 33, 255)},
                //可爱的绿
                {"毒化攻击", new Color32(58, 255, 155, 255)},
                //电
                {"麻痹攻击", new Color32(255, 230, 90, 255)},
                {"诅咒攻击", new Color32(211, 149, 255, 255)},
                //咒印
                {"封印攻击", new Color32(211, 215, 255, 255)},
                {"解除攻击", new Color32(242, 122, 196, 255)},
                //血
                {"流血攻击", new Color32(255, 72, 48, 255)},
                //血
                {"鲜血诅咒", new Color32(255, 147, 147, 255)},
                //减
                {"削减攻击", new Color32(100, 190, 255, 255)},
                {"削减防御", new Color32(100, 190, 255, 255)},
                {"削减速度", new Color32(100, 190, 255, 255)},
                {"削减魔力", new Color32(100, 190, 255, 255)},
                {"削减属性", new Color32(100, 190, 255, 255)},
            };

        /// <summary>
        /// Each value is a tooltip: the attribute name, a newline, then its description.
        /// </summary>
        public static Dictionary<string, string> RoleProDes =
            new Dictionary<string, string>()
            {
                {"力量", "力量\n每增加1点力量,食物负重提高10;战斗时所有随从的属性提升当前力量值"},
                {"精神", "精神\n每增加1点精神,初始灵魂数量增加4"},
                {"智慧", "智慧\n影响魔法的伤害"},
                {"魔力", "魔力\n每增加1点魔力,魔法值提升5"},
            };

        /// <summary>
        /// Only renames entries already in ItemDisplays and never adds any; an id with no matching
        /// entry is logged and skipped. Because GetDisplayInfo returns these same objects, calling
        /// this before display lookups makes them show the config names, and objects already handed
        /// out change too.
        /// </summary>
        public static void SyncConfig(List<TreasureShopDefine> treasure)
        {
            // 同步宝箱的配置
            foreach (TreasureShopDefine def in treasure)
            {
                // Lowercased to match the keys built with ToLower in the table, so treasureShop00
                // becomes treasureshop00.
                string key = def.GuidId.ToLower();
                var obj = ItemDisplays.Find(r => key == r.Key);
                if (obj == null)
                {
                    Debug.LogError("没有找到配置：" + key);
                    continue;
                }

                obj.DisplayName = def.Name;
            }
        }
    }
}
