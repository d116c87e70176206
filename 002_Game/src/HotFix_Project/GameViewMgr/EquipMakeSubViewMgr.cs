/*
 * Shows one craftable equipment's name, costs, stats and skills in a sub-popup, and sends the
 * craft request when the make button is pressed. RefreshData stores the definition in
 * CurShowEquipDefine and then fills the header and costs (RefreshCurEquip) and the stats and skill
 * texts (RefreshInfo). MakeEquip reads the same field, so RefreshData must run before the popup is
 * used. A successful craft closes the popup, refreshes the equipment-making and equipment views,
 * and shows a reward tip for one item.
 */
using UnityEngine;
using UnityEngine.UI;
using GameWebApi.Core;
using Game.Model;
using HotFix_Project.Model;
using System.Linq;
using HotFix_Project.Network;
using System;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.GameViewMgr
{
    public class EquipMakeSubViewMgr : ViewMgrBase
    {
        public static EquipMakeSubViewMgr Instance;
        public EquipMakeSubView View;

        public EquipDefine CurShowEquipDefine;
        public static void Init(EquipMakeSubView view)
        {
            Instance = new EquipMakeSubViewMgr(view);
        }

       public  EquipMakeSubViewMgr(EquipMakeSubView view)
        {
            this.View = view;
            this.BaseView = view;
            EventTriggerListener.Get(View.BtnMaskClose).onClick = Close;
            EventTriggerListener.Get(View.BtnMake).onClick = MakeEquip;
        }
        
        public void RefreshData(EquipDefine config)
        {
            CurShowEquipDefine = config;
            // Both refresh methods read CurShowEquipDefine, so it has to be assigned before either
            // is called.
            RefreshCurEquip();
            RefreshInfo();
        }

        public void RefreshCurEquip()
        {
            var config = CurShowEquipDefine;
            var name = config.Name;
            var fname = config.Fname;
            var rare = config.MyRare;
            
            var desFname = string.Format("{0}", name);
            View.DesName.text = desFname;
            var tempCostCoin = string.Format("{0}", config.CostCoin);
            var tempCostStone = string.Format("{0}", config.CostStone);
            View.DesCostStone.text = tempCostStone;
            View.DesCostCoin.text = tempCostCoin;

            // The stone sprite name comes from the lower-cased rarity name; a rarity named Gold,
            // for example, would give "stone_equip_gold".
            var tempType = $"stone_equip_{config.MyRare.ToString().ToLower()}";
            ResMgr.Intance.SetSprite(View.ImageCostStoneType, tempType);

            var rareSprite = rare.ToString();
            ResMgr.Intance.SetSprite(View.ImageRare, rareSprite);
            ResMgr.Intance.SetSprite(View.ImageType, fname);
            View.ImageRare.SetNativeSize();

            ResMgr.Intance.SetSprite(View.ImageIcon, config.ImageId);
            // The frame sprite uses the numeric rarity value instead, e.g. value 2 gives
            // "zhuangbei2".
            ResMgr.Intance.SetSprite(View.ImageFrame, "zhuangbei" + (int) rare);
        }

        public void RefreshInfo()
        {
            var equip = CurShowEquipDefine;

            // The format "+#;-#;0" prints 15 as "+15", -3 as "-3" and 0 as "0".
            View.Item.DesAtk.text = equip.Atk.ToString("+#;-#;0");
            View.Item.DesDef.text = equip.Def.ToString("+#;-#;0");
            View.Item.DesSpd.text = equip.Spd.ToString("+#;-#;0");
            View.Item.DesMag.text = equip.Power.ToString("+#;-#;0");

            // 技能
            View.DesSkillDes1.text = string.Empty;
            View.DesSkillDes2.text = string.Empty;
            // All four skill texts are blanked first, so an equipment with fewer skills does not
            // keep text left over from the previous one.
            View.Item.DesSkill1.text = string.Empty;
            View.Item.DesSkill2.text = string.Empty;

            var fname = equip.Fname;
            View.DesFname.text = string.Format("{0}{1}", fname, equip.Type); // 前缀+类型名称

            // A skill entry reads "name" or "name:value". For example, "Burn:20" looks up the
            // skill named Burn, puts 20 in place of "{val}" in its description and shows the
            // header "Burn[20]:". If the name is not found in SkillConfigs, only the raw entry
            // appears.
            if (equip.Skill.Count > 0)
            {
                View.Item.DesSkill1.text = equip.Skill[0];

                var skill = equip.Skill[0].Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);

                var skillName = skill[0];
                var temp = Game.GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName);
                if (temp != null)
                {
                    var des = temp.Des;
                    if (skill.Length > 1)
                    {
                        var s2 = des.Replace("{val}", skill[1]);
                        View.DesSkillDes1.text = string.Format("<color=yellow>{0}[{1}]:</color>{2}", skill[0], skill[1],
                            s2);
                    }
                    else
                        View.DesSkillDes1.text = string.Format("<color=yellow>{0}:</color>{1}", skill[0], des);
                }
            }

            // Same handling for the second entry; any entries after the second are not shown.
            if (equip.Skill.Count > 1)
            {
                View.Item.DesSkill2.text = equip.Skill[1];

                var skill = equip.Skill[1].Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);

                var skillName = skill[0];
                var temp = Game.GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName);
                if (temp != null)
                {
                    var des = temp.Des;
                    if (skill.Length > 1)
                    {
                        var s2 = des.Replace("{val}", skill[1]);
                        View.DesSkillDes2.text = string.Format("<color=yellow>{0}[{1}]:</color>{2}", skill[0], skill[1],
                            s2);
                    }
                    else
                        View.DesSkillDes2.text = string.Format("<color=yellow>{0}:</color>{1}", skill[0], des);
                }
            }
        }

        private void MakeEquip(GameObject obj)
        {
            var selectConfig = CurShowEquipDefine;
            // Coins are checked before stones, so a player short of both sees only the coin tip.
            if (Game.GameGloble.Role.Coin < selectConfig.CostCoin)
            {
                TipsViewMgr.Instance.ShowFloatTips("金币不足", 2.4f);
                AudioController.Play("提示不足");
                return;
            }

            // Stones are counted per rarity and keyed by the numeric rarity as text, e.g. rarity
            // value 2 reads StoneEquip["2"].
            var guidId = (int) selectConfig.MyRare;
            if (Game.GameGloble.Role.StoneEquip[guidId.ToString()] < selectConfig.CostStone)
            {
                TipsViewMgr.Instance.ShowFloatTips("资源不足", 2.4f);
                AudioController.Play("提示不足");
                return;
            }

            var makeId = selectConfig.GuidId;
            var req = new EquipMakeRequest()
            {
                MakeId = makeId
            };
            // On success the popup closes and both the making view and the equipment view refresh.
            // The error callback is empty, so a failed request leaves the popup open with no
            // message.
            NetMgr.EquipMakeCmd.Send(req, respone =>
            {
                Close(null);
                AudioController.Play("sell_plot");
                EquipMakeViewMgr.Instance.RefreshGoods();
                EquipViewMgr.Instance.Refresh();
                TipsViewMgr.Instance.ShowGetRewards(selectConfig.ImageId, selectConfig.Name, 1);
            }, error => { });
        }
    }
}
