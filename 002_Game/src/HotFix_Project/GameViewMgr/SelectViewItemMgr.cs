/*
 * Fills one selectable slot, either from equipment or from rune data. The slot uses the
 * SelectViewItem passed to the constructor. RefreshEquip and RefreshRune each draw the icon,
 * rarity badge, frame, type icon, name, skill text and four stat labels, and they keep the shown
 * data in the matching public field. Clear blanks the same widgets and nulls both fields, so
 * HaveData and the two fields show whether the slot holds anything.
 */
using GameWebApi;
using Game;
using Game.Model;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class SelectViewItemMgr
    {
        /// <summary>
        /// Set only by RefreshEquip and nulled by Clear. RefreshRune leaves it as it is.
        /// </summary>
        public EquipData EquipData;
        public RuneData RuneData;
        private SelectViewItem Item;

        /// <summary>
        /// 绑定界面和逻辑
        /// </summary>
        public SelectViewItemMgr(SelectViewItem item)
        {
            Item = item;
        }

        /// <summary>
        /// A null argument returns at once, so the slot keeps whatever it showed before.
        /// </summary>
        public void RefreshEquip(EquipData data)
        {
            if (data == null)
                return;
            Item.HaveData = true;

            EquipData = data;

            // EquipDefine is built from the data, and it supplies the sprite names, stats and
            // skill lines.
            var define = new EquipDefine(data);
            ResMgr.Intance.SetSprite(Item.ImageIcon, define.ImageId);
            ResMgr.Intance.SetSprite(Item.ImageRare, define.MyRare.ToString());
            Item.ImageRare.SetNativeSize();
            var qiuality = (int)EquipData.Rare;
            // The frame sprite name is the prefix plus the integer rarity. For example, a Rare
            // that casts to 3 gives "zhuangbei3".
            ResMgr.Intance.SetSprite(Item.Frame, "zhuangbei" + qiuality);

            ResMgr.Intance.SetSprite(Item.ImageType, define.Fname);

            var atk = define.Atk;
            var hp = define.Hp;
            var def = define.Def;
            var spd = define.Spd;
            var mag = define.Power;

            Item.DesDef.text = def + "";
            Item.DesSpd.text = spd + "";
            Item.DesMag.text = mag + "";

            Item.DesName.text = define.Name;
            Item.DesSkill.text = define.Skill.Combine<string>("\n");

            // The attack label is shared. When HP is positive it shows HP with the HP marker, and
            // otherwise it shows attack with the attack marker.
            if (hp > 0)
            {
                Item.ObjAtk.gameObject.SetActiveWhenNeeded(false);
                Item.ObjHp.gameObject.SetActiveWhenNeeded(true);
                Item.DesAtk.text = hp + "";
            }
            else
            {
                Item.ObjAtk.gameObject.SetActiveWhenNeeded(true);
                Item.ObjHp.gameObject.SetActiveWhenNeeded(false);
                Item.DesAtk.text = atk + "";
            }
        }

        public void RefreshRune(RuneData data)
        {
            if (data == null)
                return;
            Item.HaveData = true;
            RuneData = data;

            var guid = RuneData.GuidId;
            ResMgr.Intance.SetSprite(Item.ImageIcon, guid);

            var define = new RuneDefine(data);
            ResMgr.Intance.SetSprite(Item.ImageRare, define.Rare.ToString());
            Item.ImageRare.SetNativeSize();
            var qiuality = (int)RuneData.Rare;
            ResMgr.Intance.SetSprite(Item.Frame, "mingwen" + qiuality);

            ResMgr.Intance.SetSprite(Item.ImageType, define.Type.ToString());

            // Property is indexed by the rune's TitleIndex, and each entry must hold at least four
            // values in the order attack, defence, speed, magic.
            var value = define.Property[(int)RuneData.TitleIndex];
            var atk = value[0];
            var def = value[1];
            var spd = value[2];
            var mag = value[3];

            Item.ObjAtk.gameObject.SetActiveWhenNeeded(true);
            Item.ObjHp.gameObject.SetActiveWhenNeeded(false);
            // The format "+#;-#;0" adds a sign to non-zero values. For example, 5 gives "+5", -3
            // gives "-3" and 0 gives "0".
            Item.DesAtk.text = atk.ToString("+#;-#;0");
            Item.DesDef.text = def.ToString("+#;-#;0");
            Item.DesSpd.text = spd.ToString("+#;-#;0");
            Item.DesMag.text = mag.ToString("+#;-#;0");
            // Index is shown one-based, so an Index of 0 ends the name with " (1号)".
            Item.DesName.text = define.Name + define.Code + "" + $" ({define.Index + 1}号)";
            Item.DesSkill.text = define.Skill[(int)RuneData.TitleIndex];
        }

        /// <summary>
        /// Resets the slot to empty, and callers can test HaveData afterwards.
        /// </summary>
        public void Clear()
        {
            ResMgr.Intance.SetEmpty(Item.ImageIcon);
            ResMgr.Intance.SetEmpty(Item.ImageRare);
            ResMgr.Intance.SetEmpty(Item.ImageType);

            Item.ObjHaveEquip.SetActive(false);

            Item.DesName.text = "";
            Item.DesAtk.text = "";
            Item.DesDef.text = "";
            Item.DesSpd.text = "";
            Item.DesMag.text = "";
            Item.DesSkill.text = "";
            Item.HaveData = false;
            EquipData = null;
            RuneData = null;
        }
    }
}
