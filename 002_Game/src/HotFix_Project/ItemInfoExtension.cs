/*
 * Turns hero, rune and equip data, value items, object items, AnyItem wrappers and mail rewards
 * into ItemInfo, and pushes an ItemInfo onto UI Text and Image widgets. AnyItem hands off to the
 * value or object converter. An object item builds a bare data record from its Guid and passes it
 * to the hero, rune or equip overload. A value item is looked up through UIConst display info.
 * Count text is blanked below 2, so a single item shows no number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HotFix_Project.Const;
using Game;
using Game.Model;
using UnityEngine.UI;
using UnityEngine;

namespace HotFix_Project
{

    /// <summary>
    /// 提供一个平台，方便扩展其他不同类型转化为属性类型
    /// </summary>
    public static class ItemInfoExtension
    {
        public static ItemInfo ToItemInfo(this HeroData data, int count = 1)
        {
            var define = new HeroDefine(data);
            var item = new ItemInfo()
            {
                DisplayName = define.Name,
                IconName = define.ImageId,
                DisplayCount = count.ToString(),
                FrameIcon = UIConst.GetFrameIcon("item", define.Rare.ToString()),
                Rare = define.Rare,
                Data = data
            };
            // A count of 1 (the default), 0 or a negative number shows no number; 2 or more shows
            // the digits.
            if (count < 2)
            {
                item.DisplayCount = "";
            }

            return item;
        }

        public static ItemInfo ToItemInfo(this RuneData data, int count = 1)
        {
            var define = new RuneDefine(data);
            var item = new ItemInfo()
            {
                DisplayName = string.Format("{0}{1}({2}号)", define.Name, define.Code, define.Index + 1),
                IconName = define.ImageId,
                DisplayCount = count.ToString(),
                FrameIcon = UIConst.GetFrameIcon("item", define.Rare.ToString()),
                Rare = define.Rare,
                Data = data
            };
            if (count < 2)
            {
                item.DisplayCount = "";
            }

            return item;
        }

        public static ItemInfo ToItemInfo(this EquipData data, int count = 1)
        {
            var define = new EquipDefine(data);
            var item = new ItemInfo()
            {
                DisplayName = define.Name,
                IconName = define.ImageId,
                DisplayCount = count.ToString(),
                FrameIcon = UIConst.GetFrameIcon("item", define.MyRare.ToString()),
                Rare = define.MyRare,
                Data = data
            };
            if (count < 2)
            {
                item.DisplayCount = "";
            }

            return item;
        }

        public static List<ItemInfo> ToItemInfo(this Mail mail)
        {
            if (mail.Rewards != null)
                return mail.Rewards.Select(new Func<AnyItem, ItemInfo>(ToItemInfo)).Where(r => r != null)
                    .ToList();
            else
                return new List<ItemInfo>();
        }

        public static ItemInfo ToItemInfo(this ValueItem item)
        {
            // For QueueTreasure, Extra holds the chest id set by ValueItem.QueueChest, and that id
            // replaces the type name as the display key.
            if (item.Type == ValueItemType.QueueTreasure)
            {
                return UIConst.GetDisplayInfo(item.Extra, true).ToItemInfo(item.Count);
            }

            return UIConst.GetDisplayInfo(item.Type.ToString(), true).ToItemInfo(item.Count);
        }

        public static ItemInfo ToItemInfo(this ObjectItem itemReward)
        {
            switch (itemReward.Type)
            {
                case ObjectItemType.Rune:
                    // Only GuidId is filled in; every other field of the new record keeps its
                    // default.
                    return new RuneData() {GuidId = itemReward.Guid}.ToItemInfo();
                case ObjectItemType.Equip:
                    return new EquipData() {GuidId = itemReward.Guid}.ToItemInfo();
                case ObjectItemType.Hero:
                    return new HeroData() {GuidId = itemReward.Guid}.ToItemInfo();
                case ObjectItemType.None:
                default:
                    // None and any unhandled type log an error and return null, which the mail
                    // converter filters out.
                    Debug.LogError("不支持类型ItemType : " + itemReward.Type);
                    return null;
            }


        }

        public static ItemInfo ToItemInfo(this AnyItem reward)
        {
             // ValueItem wins when both parts are set, and null comes back when neither is.
             if (reward.ValueItem is ValueItem valueItem)
             {
                 return valueItem.ToItemInfo();
             }

            if (reward.ObjectItem is ObjectItem itemReward)
            {
                return itemReward.ToItemInfo();
            }

            return null;
        }


        public static void Apply(this ItemInfo info,
            Text name = null,
            Image icon = null,
            Text count = null,
            Image frame = null)
        {
            // Every widget is optional, so a slot updates only the parts it passes in; sprites are
            // set by name through ResMgr.
            var rm = ResMgr.Intance;
            if (icon != null)
                rm.SetSprite(icon, info.IconName);
            if (frame != null)
                rm.SetSprite(frame, info.FrameIcon);
            if (name != null)
                name.text = info.DisplayName;
            if (count != null)
                count.text = info.DisplayCount;
        }


      

    }
}
