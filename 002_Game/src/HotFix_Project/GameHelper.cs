/*
 * Wraps LitJson serialization with deserialization that tolerates empty or "null" input, and
 * formats second counts as clock text. It also parses a comma-separated reward string from the
 * configs into display ItemInfo objects. ToItemInfos tests each token against the value item type
 * names first, then against rune, hero and equip GuidIds. It then turns the collected AnyItems
 * into ItemInfo through the ItemInfoExtension converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using HotFix_Project.Const;
using Game.Model;
using ILRuntime.LitJson;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// 游戏相关的辅助方法
    /// </summary>
    public static class GameHelper
    {
        public static string Serialize(object data)
        {
            return JsonMapper.ToJson(data);
        }

        public static T Deserialize<T>(string json)
        {
            // Both an empty string and the JSON literal null give default(T), so callers must
            // handle null for class types.
            if (string.IsNullOrEmpty(json)||json=="null")
            {
                return default(T);
            }

            return JsonMapper.ToObject<T>(json);
        }
        
        /// <summary>
        /// 反序列化服务器数据库中json数据冗余解析引号的字符串
        /// </summary>
        public static T DeserializeDoubleJsonToString<T>(string json)
        {
            if (string.IsNullOrEmpty(json) || json == "null")
            {
                return default(T);
            }

            // The outer quotes and escaping are removed first, so LitJson sees the inner JSON
            // text.
            json = DoubleJsonToString(json);
             return JsonMapper.ToObject<T>(json);
        }

        public static string DoubleJsonToString(string doubleJson)
        {
            if (string.IsNullOrEmpty(doubleJson)) return "";
            // Trims quote characters from both ends, then turns each backslash-quote into a plain
            // quote. For example "{\"a\":1}" becomes {"a":1}.
            return doubleJson.Trim( '\"').Replace(@"\""", "\"").Replace(@"\""", "\"");
        }

        public static string SecondsToText(double second)
        {
            var t = TimeSpan.FromSeconds(second);
            // Only the Hours, Minutes and Seconds components are shown, so whole days drop out.
            // 90061 seconds (1 day, 1 hour, 1 minute, 1 second) prints 01:01:01.
            return string.Format("{0:d2}:{1:d2}:{2:d2}", t.Hours, t.Minutes, t.Seconds);
        }

        public static string SecondsToTextMin(double second)
        {
            var t = TimeSpan.FromSeconds(second);
            // Hours drop out as well: 3725 seconds prints 02:05, not 62:05.
            return string.Format("{0:d2}:{1:d2}", t.Minutes, t.Seconds);
        }

        public static void JsonLog(string msg, object data)
        {
            Debug.Log(string.Format("{0}\n{1}", msg, JsonMapper.ToJson(data)));
        }

        public static List<ItemInfo> ToItemInfos(
            string csvFormConfig,
            List<HeroDefine> heros,
            List<RuneDefine> runes,
            List<EquipDefine> equips)
        {
            // Null or empty input returns null, not an empty list.
            if (string.IsNullOrEmpty(csvFormConfig))
                return null;
            var items = new List<AnyItem>();


            // The string is a flat list of tokens. A ValueItemType name, matched without regard to
            // case, is followed by its count. A rune, hero or equip GuidId stands alone. So
            // "<type>,100,<guid>" yields a value item with count 100 followed by one object item.
            var datas = csvFormConfig.Split(',');
            // The index moves forward inside the body: by 2 after a type and count pair, by 1
            // after a GuidId.
            for (int i = 0; i < datas.Length;)
            {
                var key = datas[i];
                var valueItemType = false;
                foreach (var item in Enums.AllValueItemType)
                {
                    if (key.Equals(item.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        // A type name in the last position makes datas[i + 1] go out of range, and
                        // a count that is not a number makes int.Parse throw.
                        var count = int.Parse(datas[i + 1]);
                        items.Add(new AnyItem()
                        {
                            ValueItem = new ValueItem() {Type = item, Count = count}
                        });
                        valueItemType = true;
                        break;
                    }
                }

                if (valueItemType)
                {
                    i += 2;
                }
                else if (runes.Find(r => r.GuidId == key) is RuneDefine rune)
                {
                    items.Add(new AnyItem()
                    {
                        ObjectItem = new ObjectItem() {Type = ObjectItemType.Rune, Guid = key}
                    });
                    i++;
                }
                else if (heros.Find(r => r.GuidId == key) is HeroDefine hero)
                {
                    items.Add(new AnyItem()
                    {
                        ObjectItem = new ObjectItem() {Type = ObjectItemType.Hero, Guid = key}
                    });
                    i++;
                }
                else if (equips.Find(r => r.GuidId == key) is EquipDefine equip)
                {
                    items.Add(new AnyItem()
                    {
                        ObjectItem = new ObjectItem() {Type = ObjectItemType.Equip, Guid = key}
                    });
                    i++;
                }
                else
                {
                    // A token that matches no type name and no GuidId throws, which abandons the
                    // whole parse.
                    throw new NotImplementedException("没有当前类型的物品：" + key);
                }
            }

            // Each AnyItem goes through ToItemInfo(AnyItem), which picks the value or object
            // converter.
            if (items.Count == 0)
                return new List<ItemInfo>();
            else
                return items.Select(r => r.ToItemInfo()).ToList();
        }
 
    }
}
