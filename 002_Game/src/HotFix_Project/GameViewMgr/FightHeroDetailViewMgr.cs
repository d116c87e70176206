/*
 * Runs the in-battle hero detail panel. From a hero's data it fills stars, portrait, race, stats,
 * radar chart, runes and equipment, and it writes a colored rich-text skill list that switches
 * between names only and names with descriptions. Init creates the single static Instance from the
 * view, and the constructor wires the back and toggle buttons. Open takes the current hero from
 * FightMainMgr.Instance.CurHeroMgr, calls Refresh and then rebuilds the skill text, while the
 * toggle flips IsShort and rebuilds only the text. RefreshInfo fills the panel for any given hero
 * with caller-supplied text, and Close returns to the main fight view.
 */
using Game;
using Game.Model;
using HotFix_Project.Fight;
using Spine.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class FightHeroDetailViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Set by Init; other code reaches the one manager through this field.
        /// </summary>
        public static FightHeroDetailViewMgr Instance;
        public FightHeroDetailView View;
        /// <summary>
        /// True selects the names-only skill list; nothing here resets it, so the choice carries
        /// over between Open calls.
        /// </summary>
        public bool IsShort;
        
        public static void Init(FightHeroDetailView view)
        {
            Instance = new FightHeroDetailViewMgr(view);
        }

        public FightHeroDetailViewMgr(FightHeroDetailView view)
        {
            View = view;
            BaseView = view;
            // Close is the override below, so the back button also reopens the fight view.
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnEx).onClick = ExSkillDetial;
        }

        private void ExSkillDetial(GameObject obj)
        {
            AudioController.Play("tap_button");
            IsShort = !IsShort;
            // The toggle's image is dimmed to half opacity while short mode is on and shown fully
            // otherwise.
            View.CanvasGroupImageEx.alpha = IsShort ? 0.5f : 1f;
            UpdateSkillDes();
        }

        public override void Open()
        {
            base.Open();
            var mgr = FightMainMgr.Instance.CurHeroMgr;
            // Refresh never writes DesSkillInfo, so the skill text is built separately right after
            // it.
            Refresh(mgr.FightHeroData, mgr.Data);
            UpdateSkillDes();
        }

        void UpdateSkillDes()
        {
            if(IsShort)
            {
                // Returning here means exactly one of the two builders writes DesSkillInfo.
                SetShortSkill();
                return;
            }
            SetSkillDetail();
        }

        void SetShortSkill()
        {
            var mgr = FightMainMgr.Instance.CurHeroMgr;
            // The dictionary's keys are skill names and its values their descriptions built with
            // the green color; this short view uses only the keys.
            var dic = mgr.FightHeroData.Config.GetAllSkillDetails(mgr.FightHeroData.ExSkill, "#00ff00ff");
            StringBuilder sb = new StringBuilder();
            
            var character = mgr.Data.Character;
            // Takes the first ChessConfigs entry whose Character matches; if none exists, the
            // class-skill lines are skipped.
            var excelChessData = GameGloble.ChessConfigs.FirstOrDefault(p => p.Character == character);
            if(excelChessData != null)
            {
                // Des holds entries separated by an ASCII or full-width semicolon, each shaped
                // "name:description"; for example "A:x；B:y" yields "A:x" and "B:y", and the short
                // view keeps only "A" and "B".
                var strs = excelChessData.Des.Split(new string[] { ";", "；" }, StringSplitOptions.RemoveEmptyEntries);
                foreach(var str in strs)
                {
                    var strParams = str.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    var strdes = string.Format("<color=#96F6FFFF>{0}({1}职业技)</color>", strParams[0], excelChessData.Name);
                    sb.AppendLine(strdes);
                }
            }

            var lvSkillDes = "<color=#FFAA00FF>{0}(天赋技)</color>";
            // Each piece of TalentDes returned by GameHelp.GetStringSplit contributes its text
            // before the first colon as an orange talent line.
            var str2 = GameHelp.GetStringSplit(mgr.FightHeroData.Config.LvInfoDefine.TalentDes);
            foreach (var s in str2)
            {
                var ss = s.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                var str = string.Format(lvSkillDes, ss[0]);
                sb.AppendLine(str);
            }

            // Skill names come last, one yellow line each.
            foreach (var d in dic)
            {
                var m = string.Format("<color=yellow>{0}</color>", d.Key);
                sb.AppendLine(m);
            }                
            View.DesSkillInfo.text = sb.ToString();
        }

        void SetSkillDetail()
        {
            var mgr = FightMainMgr.Instance.CurHeroMgr;
            var dic = mgr.FightHeroData.Config.GetAllSkillDetails(mgr.FightHeroData.ExSkill, "#00ff00ff");
            StringBuilder sb = new StringBuilder();
            
            var character = mgr.Data.Character;
            var excelChessData = GameGloble.ChessConfigs.FirstOrDefault(p => p.Character == character);
            if (excelChessData != null)
            {
                var strs = excelChessData.Des.Split(new string[] { ";", "；" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in strs)
                {
                    var strParams = str.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    // Entries without a description after the colon are left out of the detailed
                    // list.
                    if(strParams.Length >= 2)
                    {
                        var strdes = string.Format("<color=#96F6FFFF>{0}({1}职业技)</color> {2}", strParams[0], excelChessData.Name, strParams[1]);
                        sb.AppendLine(strdes);
                    }
                }
            }

            // TalentDes is used as a format string with up to four slots {0} to {3}; each current
            // talent value wrapped in green fills its slot and unfilled slots stay "0", so
            // CurTalentValue [5, 10] gives green 5, green 10, "0", "0".
            var strTaled = mgr.FightHeroData.Config.LvInfoDefine.TalentDes;
            var c = mgr.FightHeroData.Config.CurTalentValue;
            var ss = new string[] { "0", "0", "0", "0" };
            for (int i = 0; i < c.Count; i++)
            {
                var str = string.Format("<color=#00ff00ff>{0}</color>", c[i]);
                ss[i] = str;
            }
            strTaled = string.Format(strTaled, ss[0], ss[1], ss[2], ss[3]);
            var list = GameHelp.GetStringSplit(strTaled);
            var index = -1;
            foreach (var s in list)
            {
                index++;
                var nameAndDes = s.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                var str1 = "<color=#FFAA00FF>{0}(天赋技)</color>";
                var sss1 = string.Format(str1, nameAndDes[0]);
                // The orange name is followed by a space and the text after the colon.
                var sss2 = string.Format("{0} {1}", sss1, nameAndDes[1]);
                sb.AppendLine(sss2);
            }
            index = -1;
            var count = dic.Count;
            var ss3 = "<color=yellow>{0}</color>  {1}";
            foreach (var d in dic)
            {
                index++;
                var m = string.Format(ss3, d.Key, d.Value);
                // Only the last skill is appended without a newline, so with three skills the
                // first two use AppendLine and the third Append, leaving no trailing blank line.
                if (index == count - 1)
                {
                    sb.Append(m);
                }
                else
                {
                    sb.AppendLine(m);
                }
            }
            View.DesSkillInfo.text = sb.ToString();
        }

        public void RefreshInfo(FightHeroData fightHeroData, HeroData data, string v)
        {
            Refresh(fightHeroData, data);
            // The supplied text replaces the skill list; pressing the toggle afterwards rebuilds
            // it from CurHeroMgr rather than from this hero.
            View.DesSkillInfo.text = v;
        }

        /// <summary>
        /// 刷新描述信息
        /// </summary>
        public void Refresh(FightHeroData heroFightData, HeroData herodata)
        {
            foreach (var item in View.ObjStars)
            {
                item.SetActive(false);
            }
            // All stars are hidden first, then the first Star ones are shown, capped at the number
            // of star objects: Star 7 with five objects shows five, and Star 0 or below shows
            // none.
            var starIndex = Mathf.Min(herodata.Star, View.ObjStars.Count);
            for (int i = 0; i < starIndex; i++)
            {
                View.ObjStars[i].SetActive(true);
            }

            var define = new HeroDefine(herodata);
            var name = define.Name;
            var exName = define.ExName;
            var rare = define.Rare;
            var equipType1 = define.EquipType1;
            var equipType2 = define.EquipType2;
            var runetype1 = define.RuneType1;
            var runetype2 = define.RuneType2;
            var nameEx = rare.ToString();
            ResMgr.Intance.SetSprite(View.ImageRare, nameEx);
            View.ImageRare.SetNativeSize();
            // ImageRune2 is cleared here and again before the Rune2 check, and it only gets a
            // sprite when Rune2 exists.
            ResMgr.Intance.SetEmpty(View.ImageRune2);
            ResMgr.Intance.SetSprite(View.ImageCharacter, herodata.Character.ToString());
            View.ImageCharacter.SetNativeSize();
            ResMgr.Intance.SetSprite(View.ImageEquip1, "equiptpye_" + equipType1.ToString()); 
            ResMgr.Intance.SetSprite(View.ImageEquip2, "equiptpye_" + equipType2.ToString());            
            ResMgr.Intance.SetSprite(View.ImageRune1, runetype1.ToString());

            // The portrait prefab is loaded by ImageId from Resources; if it is missing, the spine
            // graphic keeps its previous content.
            GameObject go = Resources.Load<GameObject>("HeroRelation/" + define.ImageId);
            if (go != null)
            {
                // For heroes whose ExName equals this label, the skin follows rarity: N gives "a",
                // R gives "b", SR gives "c", and any other rarity keeps "a". All other heroes use
                // an empty skin name.
                if (define.ExName == "小怪")
                {
                    string strXGSkin = "a";
                    switch (define.Rare)
                    {
                        case Rare.N:
                            strXGSkin = "a";
                            break;
                        case Rare.R:
                            strXGSkin = "b";                            
                            break;
                        case Rare.SR:
                            strXGSkin = "c";
                            break;
                    }
                    View.HeroGraphic.initialSkinName = strXGSkin;
                }
                else
                {
                    View.HeroGraphic.initialSkinName = "";
                }
                var relation = go.GetComponent<HeroRelation>();
                View.HeroGraphic.skeletonDataAsset = relation.SkeletonDataAsset;
                // The object is hidden around Initialize(true), which rebuilds the skeleton from
                // the new asset and skin, and is then shown again.
                View.HeroGraphic.gameObject.SetActive(false);
                View.HeroGraphic.Initialize(true);
                View.HeroGraphic.gameObject.SetActive(true);
            }
            View.DesName.text = exName + " " + name;
            var lv = herodata.Lv;
            // Negative levels display as Lv.0.
            if (lv < 0)
                lv = 0;
            View.DesLv.text = string.Format("Lv.{0}", lv);
            var race = "";
            // Each race in MyFightRace adds one character to DesRace and unknown races add
            // nothing, so a hero with two known races shows two characters.
            foreach (var myrace in define.MyFightRace)
            {
                string des = "";
                switch (myrace)
                {
                    case FightRace.Hum:
                        des = "人";
                        break;
                    case FightRace.UnDead:
                        des = "死";
                        break;
                    case FightRace.Night:
                        des = "灵";
                        break;
                    case FightRace.Demon:
                        des = "魔";
                        break;
                    case FightRace.God:
                        des = "神";
                        break;
                    case FightRace.Dragon:
                        des = "龙";
                        break;
                    default:
                        des = "";
                        break;
                }
                race += des;
            }
            View.DesRace.text = race;
            var atk = heroFightData.Atk;
            var def = heroFightData.Def;
            var spd = heroFightData.Spd;
            var mag = heroFightData.Power;
            View.DesAtk.text = string.Format("{0}", atk);
            View.DesDef.text = string.Format("{0}", def);
            View.DesSpd.text = string.Format("{0}", spd);
            View.DesMag.text = string.Format("{0}", mag);

            //数值雷达图
            var atkdata = define.GraphicAtk * 0.01f;
            var live = define.GraphicLive * 0.01f;
            var move = define.GraphicMove * 0.01f;
            var assist = define.GraphicAssist * 0.01f;
            var magic = define.GraphicMagic * 0.01f;
            var list1 = new List<float> { atkdata, live, move, assist, magic };           
            for (int i = 0; i < list1.Count; i++)
            {
                View.TftRadarChart.values[i] = list1[i];
            }

            #region 头衔 & 符文
            // The title joins rune titles picked by TitleIndex: with titles "X" and "Y" it becomes
            // "XのY", and with only Rune2 it is just "Y".
            var titleDes = "";
            // The rune and equipment texts are cleared first so empty slots don't show the
            // previous hero's values.
            View.DesRune1.text = "";
            View.DesRune2.text = "";
            View.DesEquip1.text = "";
            View.DesEquip2.text = "";
            if (herodata.Rune1 != null)
            {
                RuneDefine rune = new RuneDefine(herodata.Rune1);
                var runeType = (int)herodata.Rune1.TitleIndex;
                var str = rune.Titile[runeType];
                if (string.IsNullOrEmpty(titleDes))
                {
                    titleDes += str;
                }
                View.DesRune1.text = string.Format("{0}{1}", rune.Name, rune.Code);
            }
            ResMgr.Intance.SetEmpty(View.ImageRune2);
            if (herodata.Rune2 != null)
            {
                ResMgr.Intance.SetSprite(View.ImageRune2, runetype2.ToString());
                RuneDefine rune = new RuneDefine(herodata.Rune2);
                var runeType = (int)herodata.Rune2.TitleIndex;
                var str = rune.Titile[runeType];
                if (string.IsNullOrEmpty(titleDes))
                {
                    titleDes += str;
                }
                else
                {
                    titleDes += "の" + str;
                }
                View.DesRune2.text = string.Format("{0}{1}", rune.Name, rune.Code);
            }
            View.DesTitle.text = titleDes;

            // Each equipment text is filled only when that slot holds an item; otherwise it stays
            // cleared.
            if (herodata.Equip1 != null)
            {
                EquipDefine def1 = new EquipDefine(herodata.Equip1);
                View.DesEquip1.text = def1.Name;
            }
            if (herodata.Equip2 != null)
            {
                EquipDefine def2 = new EquipDefine(herodata.Equip2);
                View.DesEquip2.text = def2.Name;
            }
            #endregion
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
            // After the base close, the fight view is opened again.
            FightViewMgr.Instance.Open();
        }
    }
}
