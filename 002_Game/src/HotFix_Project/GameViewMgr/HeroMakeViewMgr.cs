/*
 * Drives a hero detail panel. The static Init builds the single instance around its view and wires
 * the back button and mask clicks to Close, plus hover enter and exit handlers on the skill texts,
 * the equipment tip, the rune tip and the character image. Refresh(CastleItemMgr) stores the item
 * in CurInfo and plays a selection sound. It then fills the panel from the item's HeroDefine
 * config and lights stars from its HeroData. The hover handlers read CurInfo and write into the
 * shared DesSkillShow text, so they depend on Refresh(CastleItemMgr) having run first.
 */
using Game;
using Game.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class HeroMakeViewMgr: ViewMgrBase
    {
        /// <summary>
        /// Set by Init; each call replaces it with a new manager bound to the given view.
        /// </summary>
        public static HeroMakeViewMgr Instance;
        public HeroMakeView View;
        /// <summary>
        /// The hero currently shown; assigned only in Refresh(CastleItemMgr) and read by every tip
        /// handler.
        /// </summary>
        public CastleItemMgr CurInfo;
       

        public static void Init(HeroMakeView view)
        {
            Instance = new HeroMakeViewMgr(view);
        }
        public HeroMakeViewMgr(HeroMakeView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.MaskBg.gameObject).onClick = Close;
            // Every skill text and the three tip targets below share OnExitSkillDes as their exit
            // handler, which just empties the shared tooltip text.
            foreach (var @text in View.DesHeroSkill)
            {
                EventTriggerListener.Get(@text.gameObject).onEnter = OnEnterSkillDes;
                EventTriggerListener.Get(@text.gameObject).onExit = OnExitSkillDes;
            }
            EventTriggerListener.Get(View.BtnEquipTip.gameObject).onEnter = OnEnterEquipTip;
            EventTriggerListener.Get(View.BtnEquipTip.gameObject).onExit = OnExitSkillDes;
            EventTriggerListener.Get(View.BtnRuneTip.gameObject).onEnter = OnEnterRuneTip;
            EventTriggerListener.Get(View.BtnRuneTip.gameObject).onExit = OnExitSkillDes;

            EventTriggerListener.Get(View.ImageCharacter.gameObject).onEnter = OnEnterCharactTip;
            EventTriggerListener.Get(View.ImageCharacter.gameObject).onExit = OnExitSkillDes;
        }

        private void OnEnterCharactTip(GameObject obj)
        {
            AudioController.Play("select_fighthero", 0.36f, 0f, 0f);
            var hero = CurInfo.Config;
            // Only the hero's first character entry is described; it is matched by Character
            // against the global chess table to get its name and location.
            Character character = hero.Characters[0];
            ChessDefine chess = GameGloble.Data.Chess.FirstOrDefault(p => p.Character == character);
            string str = string.Format("该英雄首个职业为:<color=yellow>{0}</color> \n职业定位:<color=yellow>{1}</color>", chess.Name, chess.Location);
            View.DesSkillShow.text = str;
        }
        private void OnEnterEquipTip(GameObject obj)
        {
            AudioController.Play("select_fighthero", 0.36f, 0f, 0f);
            var hero = CurInfo.Config;
            // Both equipment types are written into the tooltip by their enum names.
            EquipType t1 = hero.EquipType1;
            EquipType t2 = hero.EquipType2;
            var str = string.Format("该英雄可装备的武器类型为:<color=yellow>{0} {1}</color> ", t1.ToString(), t2.ToString());
            View.DesSkillShow.text = str;
        }
        private void OnEnterRuneTip(GameObject obj)
        {
            AudioController.Play("select_fighthero", 0.36f, 0f, 0f);
            var hero = CurInfo.Config;
            // Only the first rune slot is described here, although Refresh also shows an icon for
            // RuneType2.
            RuneType runeType = hero.RuneType1;
           
            var str = string.Format("该英雄第一个铭文位置只能装备 <color=yellow>{0}</color> 类型铭文 ", runeType.ToString());
           
            View.DesSkillShow.text = str;
        }
        private void OnExitSkillDes(GameObject obj)
        {
            View.DesSkillShow.text = string.Empty;

        }
        /// <summary>
        /// Skill texts hold the strings that Refresh(HeroDefine) copied from heroConfig.Skill, and
        /// they are parsed back here.
        /// </summary>
        private void OnEnterSkillDes(GameObject obj)
        {
            var txt = obj.GetComponent<Text>();
            if (txt == null)
            {
                return;
            }
            var str = txt.text;
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            // Splits on colons and drops empty pieces: "Fireball:30" gives the name "Fireball" and
            // the value "30", while "Fireball" alone takes the plain branch below.
            string[] values = str.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            
            var skillName = values[0];
            // A name with no matching definition leaves the tooltip untouched and plays no sound.
            SkillDefine skillDefine = GameGloble.SkillConfigs.FirstOrDefault(p => p.Name == skillName);
            if (skillDefine != null)
            {
                AudioController.Play("select_fighthero", 0.36f, 0f, 0f);
                string desStr = skillDefine.Des;
                if (values.Length > 1)
                {
                    var val = values[1];
                    
                    // The "{val}" placeholder in the description becomes the value in green, and
                    // the value is also shown in brackets after the skill name.
                    var disStr = desStr.Replace("{val}", string.Format("<color=#00ff00ff>{0}</color>", val));
                    View.DesSkillShow.text = string.Format("<color=yellow>{0}[<color=#FFFFFFFF>{1}</color>]:</color> {2}", skillName, val, disStr);
                }
                else
                {
                    View.DesSkillShow.text = string.Format("<color=yellow>{0}:</color>{1}", skillName, desStr);
                }
            }
            
        }

        /// <summary>
        /// The parameterless Refresh, Open and Close only defer to ViewMgrBase.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }

        public void Refresh(CastleItemMgr info)
        {
            CurInfo = info;
            // The sound name is built from ImageId, so an ImageId of "archer" plays
            // "archer_select".
            AudioController.Play(string.Format("{0}_select", CurInfo.Config.ImageId));
            Refresh(CurInfo.Config);
            RefreshData(CurInfo.Data);
            // The talent text is set after the config and star refresh, from the config's
            // TalentDes.
            var str = CurInfo.Config.TalentDes;
            View.DesTalentDes.text = str;
            
        }
        public void RefreshData(HeroData data)
        {
            // All stars are hidden first, so null data shows none and a lower star count does not
            // leave an earlier hero's stars lit.
            foreach (var star in View.Stars)
            {
                star.SetActive(false);
            }
            if (data == null)
            {
                return;
            }
            // Clamped to the number of star objects: Star 7 with 5 objects lights 5, and Star 0 or
            // less lights none.
            var star2 = Mathf.Min(data.Star, View.Stars.Count);
            {
                for (int i = 0; i < star2;i++ )
                {
                    View.Stars[i].SetActive(true);
                }
            }
        }
        public void Refresh(HeroDefine heroConfig)
        {
            var name = heroConfig.Name;
            var des = heroConfig.Des;
            var talentDes = heroConfig.LvInfoDefine.TalentDes;
            

            var exName = heroConfig.ExName;
            Rare rare = heroConfig.Rare;
            EquipType equipType = heroConfig.EquipType1;
            EquipType equipType2 = heroConfig.EquipType2;

            RuneType runeType = heroConfig.RuneType1;
            RuneType runeType2 = heroConfig.RuneType2;
            // The rarity and rune sprites are looked up by enum name, and the equipment sprites
            // use the "equiptpye_" prefix plus the enum name.
            var str = rare.ToString();
            ResMgr.Intance.SetSprite(View.ImageRare, str);
            View.ImageRare.SetNativeSize();


            ResMgr.Intance.SetSprite(View.ImageCharacter, string.Format("{0}", heroConfig.Characters[0]));
            ResMgr.Intance.SetSprite(View.ImageEquipType1, "equiptpye_" + equipType);
            ResMgr.Intance.SetSprite(View.ImageEquipType2, "equiptpye_" + equipType2);

            ResMgr.Intance.SetSprite(View.ImageRuneType1, runeType.ToString());
            ResMgr.Intance.SetSprite(View.ImageRuneType2, runeType2.ToString());
            View.ImageCharacter.SetNativeSize();
            // The animated graphic changes only when a prefab exists at Resources
            // "HeroRelation/<ImageId>"; otherwise the previous hero's graphic stays.
            GameObject go = Resources.Load<GameObject>("HeroRelation/" + heroConfig.ImageId);
            if (go != null)
            {
                var relation = go.GetComponent<HeroRelation>();

                View.HeroGraphic.skeletonDataAsset = relation.SkeletonDataAsset;
                // The graphic is reinitialised with the newly assigned skeleton data while its
                // GameObject is inactive, then shown again.
                View.HeroGraphic.gameObject.SetActive(false);
                View.HeroGraphic.Initialize(true);
                View.HeroGraphic.gameObject.SetActive(true);
            }
            View.DesJianJie.text = des;
            View.DesName.text = exName + " " + name;
            var skills = heroConfig.Skill;
            // skillId starts at -1 and is incremented before use, so the i-th text receives
            // skills[i]; skills needs at least as many entries as there are texts.
            int skillId = -1;
            foreach (Text txt in View.DesHeroSkill)
            {
                skillId += 1;
                txt.text = skills[skillId];
            }

            // Stats are scaled by 0.01, so a GraphicAtk of 80 becomes 0.8 on the radar chart.
            var atk = heroConfig.GraphicAtk * 0.01f;
            var hp = heroConfig.GraphicLive * 0.01f;
            var move = heroConfig.GraphicMove * 0.01f;
            var assist = heroConfig.GraphicAssist * 0.01f;
            var magic = heroConfig.GraphicMagic * 0.01f;

            var vals = new List<float>()
            {
                atk,
                hp,
                move,
                assist,
                magic
            };
            // The list order (attack, hp, move, assist, magic) maps onto radar values indices 0 to
            // 4.
            for (int id = 0; id < vals.Count; id++)
            {
                
                View.TftRadarChart.values[id] = vals[id];
            }

        }
        public override void Open()
        {
            base.Open();
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
        }

       
    }
}
