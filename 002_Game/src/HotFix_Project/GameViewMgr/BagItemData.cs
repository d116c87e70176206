/*
 * Binds one bag cell to one model record and draws it through ResMgr. The constructor keeps the
 * cell, and each Refresh method checks for null, sets the cell's HaveData flag, stores the record
 * in its matching field, then sets the icon, rarity, type, frame, star and label widgets that the
 * cell has. Clear undoes the visuals and drops the hero, equip, rune and character records, so
 * BagViewMgr calls it before it fills a cell again. Frame sprite names are a prefix plus a rarity
 * number, and Clear resets them to the 0 variant.
 */
using Game;
using Game.Model;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// 背包数据模型
    /// </summary>
    public class BagItemData
    {
        /// <summary>
        /// The UI cell this object draws into. It is set once by the constructor and is never
        /// replaced.
        /// </summary>
        public BagItem Item;

        public Game.Model.HeroData HeroData;

        public Game.Model.EquipData EquipData;

        public Game.Model.RuneData RuneData;

        public Game.Model.PropData PropData;

        public Game.Model.RoleTitleData TitleData;

        public Game.Model.CharacterData CharacterData;

        public BagItemData(BagItem item)
        {
            Item = item;
        }

        public void Clear()
        {
            Item.HaveData = false;
            HeroData = null;
            // The frame is reset only when equip or rune data was shown, because only those two
            // kinds change it. Each kind gets its own 0 frame.
            if (EquipData != null)
            {
                ResMgr.Intance.SetSprite(Item.Frame, "zhuangbei0");
                EquipData = null;
            }

            if (RuneData != null)
            {
                ResMgr.Intance.SetSprite(Item.Frame, "mingwen0");
                RuneData = null;
            }

            CharacterData = null;

            if (Item.Rare != null)
            {
                Item.Rare.gameObject.SetActive(false);
            }

            if (Item.Type != null)
            {
                Item.Type.gameObject.SetActive(false);
            }

            ResMgr.Intance.SetEmpty(Item.Icon);

            // Every star is switched off here because RefreshHero only switches stars on. A hero
            // shown after a higher-quality one would keep the old stars unless this ran first.
            foreach (var item in Item.Stars)
            {
                item.SetActive(false);
            }

            if (Item.DesName != null)
            {
                Item.DesName.text = "";
            }

            if (Item.DesCount != null)
            {
                Item.DesCount.text = "";
            }
        }


        public void RefreshHero(Game.Model.HeroData data)
        {
            if (data == null)
            {
                return;
            }

            HeroData = data;
            Item.HaveData = true;

            string id = HeroData.ImageId;

            ResMgr.Intance.SetSprite(Item.Icon, id);

            if (Item.Rare != null)
            {
                // The rarity value's ToString text is the sprite name. SetNativeSize then resizes
                // the image to fit the new sprite.
                ResMgr.Intance.SetSprite(Item.Rare, data.Rare.ToString());
                Item.Rare.SetNativeSize();
                Item.Rare.gameObject.SetActive(true);
            }

            if (Item.Stars.Count > 0)
            {
                // The quality's int value is how many stars are lit from the start of the list.
                // For example, quality 3 lights Stars[0], Stars[1] and Stars[2].
                var qulity = (int)HeroData.Qulity;
                for (int i = 0; i < qulity; i++)
                {
                    Item.Stars[i].SetActive(true);
                }
            }
        }

        public void RefreshEquip(Game.Model.EquipData data)
        {
            if (data == null)
            {
                return;
            }

            Item.HaveData = true;

            EquipData = data;

            string id = EquipData.GuidId;

            // Images, rarity and the type name come from the definition built from the data, not
            // from the data itself.
            Game.Model.EquipDefine define = new Game.Model.EquipDefine(data);

            ResMgr.Intance.SetSprite(Item.Icon, define.ImageId);

            if (Item.Rare != null)
            {
                ResMgr.Intance.SetSprite(Item.Rare, define.MyRare.ToString());
                Item.Rare.gameObject.SetActive(true);
            }

            if (Item.Type != null)
            {
                string suffix = define.Fname;
                ResMgr.Intance.SetSprite(Item.Type, suffix);
                Item.Type.gameObject.SetActive(true);
            }

            // The rarity enum's int value picks the frame. For example, a value of 3 gives the
            // sprite "zhuangbei3".
            var r = (int)define.MyRare;
            ResMgr.Intance.SetSprite(Item.Frame, "zhuangbei" + r);
        }

        public void RefreshTitle(Game.Model.RoleTitleData data)
        {
            if (data == null)
            {
                return;
            }
            Item.HaveData = true;
            TitleData = data;

            string id = TitleData.GuidId;
            Game.Model.RoleTitleDefine define = new Game.Model.RoleTitleDefine(data);
            ResMgr.Intance.SetSprite(Item.Icon, define.ImageId);

            if (Item.DesName != null)
            {
                Item.DesName.text = define.Name;
            }
        }

        public void RefreshProp(Game.Model.PropData data)
        {
            if (data == null)
            {
                return;
            }
            Item.HaveData = true;
            PropData = data;

            Game.Model.RolePropDefine define = new Game.Model.RolePropDefine(PropData.GuidId);

            ResMgr.Intance.SetSprite(Item.Icon, define.ImageId);

            if (Item.DesCount != null)
            {
                // The count label shows only for stacks of more than one. A count of 5 shows "x5",
                // and a count of 1 leaves the label empty.
                Item.DesCount.text = data.Count > 1 ? $"x{data.Count}" : "";
            }
        }

        public void RefreshRune(Game.Model.RuneData data)
        {
            if (data == null)
            {
                return;
            }
            Item.HaveData = true;
            RuneData = data;

            Game.Model.RuneDefine define = new Game.Model.RuneDefine(data);
            string id = RuneData.GuidId;
            // Runes use their GuidId directly as the icon sprite name, not an ImageId from the
            // definition.
            ResMgr.Intance.SetSprite(Item.Icon, id);

            if (Item.Rare != null)
            {
                ResMgr.Intance.SetSprite(Item.Rare, data.Rare.ToString());
                Item.Rare.gameObject.SetActive(true);
            }

            if (Item.Type != null)
            {
                string suffix = define.Type.ToString();
                ResMgr.Intance.SetSprite(Item.Type, suffix);
                Item.Type.gameObject.SetActive(true);
                Item.Type.SetNativeSize();
            }

            // Works like the equip frame, but with the "mingwen" prefix and the rarity taken from
            // the data.
            var r = (int)data.Rare;
            ResMgr.Intance.SetSprite(Item.Frame, "mingwen" + r);
        }

        public void RefreshChess(Game.Model.CharacterData data)
        {
            if (data == null)
            {
                return;
            }
            Item.HaveData = true;
            CharacterData = data;

            // The chess config is found by matching GuidId. If no config matches, the cell is
            // marked as filled and keeps the data, but no icon or type is drawn.
            Game.Model.ChessDefine define = GameGloble.ChessConfigs.FirstOrDefault(p => p.GuidId == data.GuidId);
            if (define == null)
            {
                return;
            }

            string id = CharacterData.GuidId;
            ResMgr.Intance.SetSprite(Item.Icon, id);
            Item.Icon.SetNativeSize();

            if (Item.Type != null)
            {
                ResMgr.Intance.SetSprite(Item.Type, define.Character.ToString());
            }
        }
    }
}
