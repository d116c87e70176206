/*
 * Extension method that turns a comma-separated config string into AnyItem entries. A token
 * matching a ValueItemType name, ignoring case, takes the next token as its integer count. Any
 * other token must be a Guid found in the rune, hero or equip settings, searched in that order,
 * and becomes one ObjectItem of that type.
 */
using System;
using System.Collections.Generic;

namespace Game.Model
{
	public static class ConfigTransportor
	{
		
		public static List<AnyItem> CSVLikeConfigToItem(this string csvFormConfig,List<RuneSetting> runes,List<HeroSetting> heros,List<EquipSetting> equips)
		{
			// Null or empty input gives null, not an empty list.
			if (string.IsNullOrEmpty(csvFormConfig))
			{
				return null;
			}

			List<AnyItem> res = new List<AnyItem>();
			var splits = csvFormConfig.Split(',');
			// The loop header has no increment: each branch moves i by 2 for a value pair or by 1
			// for a Guid. Example: "Coin,100,r01", if Coin is a ValueItemType and r01 a rune Guid,
			// gives a ValueItem with count 100 and then a Rune ObjectItem.
			for (int i = 0; i < splits.Length;)
			{
				string guid = splits[i];

				//检查valueItem
				bool skipAddI = false;
				foreach (ValueItemType valueItemType in Enums.AllValueItemType)
				{
					if (guid.Equals(valueItemType.ToString() ,StringComparison.OrdinalIgnoreCase))
					{
						// A type name as the last token puts splits[i + 1] out of range, and a
						// non-numeric count makes int.Parse throw FormatException.
						int num = int.Parse(splits[i + 1]);
						res.Add(new AnyItem { ValueItem = new ValueItem { Type = valueItemType, Count = num } });
						skipAddI = true;
						break;
					}
				}

				if (skipAddI)
				{
					i = i + 2;
					continue;
				}

				//检查objectItem
				if (runes.Find(r=>r.Guid == guid) != null)
				{
					res.Add(new AnyItem { ObjectItem = new ObjectItem { Type = ObjectItemType.Rune, Guid = guid } });
					i++;
				}
				else if (heros.Find(r=>r.Guid == guid) != null)
				{
					res.Add(new AnyItem { ObjectItem = new ObjectItem { Type = ObjectItemType.Hero , Guid =  guid } });
					i++;
				}
				else if(equips.Find(r=>r.Guid == guid) != null)
				{
					res.Add(new AnyItem { ObjectItem = new ObjectItem { Type = ObjectItemType.Equip , Guid =  guid } });
					i++;
				}
				else
				{
					// An unknown token throws instead of being skipped, so the whole parse is
					// aborted.
					throw new NotImplementedException("没有当前类型的物品："+guid);
				}
			}

			if (res.Count == 0)
			{
				return null;
			}
			
			return res;
		}
	}
}
