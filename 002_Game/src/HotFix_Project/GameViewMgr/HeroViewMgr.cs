/*
 * Runs the hero screen. It builds a sorted, paged list of the role's heroes and leaves out expired
 * hires. For the selected hero it draws stats, sprites, skills, equipment, runes and a title,
 * shows hover tooltips, opens item pickers, and turns on red-dot hints where a better equip or a
 * free rune slot exists. The constructor wires the view callbacks. Refresh rebuilds the list at
 * page 0, redraws the hero and then the red dots. Paging and SelectItem change CurPageHeros and
 * CurBagItem, which RefreshCurHero and OnEquip read; with nothing selected, the display falls back
 * to the role's first hero.
 */
using System;
using System.Collections.Generic;
using Game;
using Game.Model;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

namespace HotFix_Project.GameViewMgr
{
    public class HeroViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Set by Init; each call replaces it with a new manager bound to the given view.
        /// </summary>
        public static HeroViewMgr Instance;

        /// <summary>
        /// Hides the base field with the typed view; the constructor also assigns BaseView so the
        /// base class works on the same object.
        /// </summary>
        public new HeroView View;

        /// <summary>
        /// The slice of TempHeroDatas shown on the current bag page, at most CountInPage entries.
        /// </summary>
        public List<HeroData> CurPageHeros;
        public BagViewMgr BagViewMgr;
        /// <summary>
        /// The selected bag slot. It is null after paging or Clear, so OnEquip and the talent
        /// tooltip do nothing until a slot is picked again.
        /// </summary>
        public BagItemData CurBagItem;

        /// <summary>
        /// The role's heroes sorted by Rare, Star and Lv, all descending, without expired hires.
        /// RefreshData and UpdateBagRedTips rebuild it, and paging slices it.
        /// </summary>
        public List<HeroData> TempHeroDatas;

        public static void Init( HeroView view )
        {
            Instance = new HeroViewMgr( view );
        }

        /// <summary>
        /// All five equip buttons share OnEquip, which tells them apart only by GameObject name.
        /// Renaming one in the scene sends it to the default branch.
        /// </summary>
        public HeroViewMgr( HeroView view )
        {
            View = view;
            this.BaseView = view;

            BagViewMgr = new BagViewMgr( View.BagMgr );
            CurPageHeros = new List<HeroData>();

            View.BagMgr.OnNextPage = GoNextPage;
            View.BagMgr.OnLastPage = GoBackPage;

            View.BagMgr.OnSelectBagItem = SelectItem;

            EventTriggerListener.Get( View.BtnBack ).onClick = Close;
            EventTriggerListener.Get( View.BtnEquip1 ).onClick = OnEquip;
            EventTriggerListener.Get( View.BtnEquip2 ).onClick = OnEquip;
            EventTriggerListener.Get( View.BtnRune1 ).onClick = OnEquip;
            EventTriggerListener.Get( View.BtnRune2 ).onClick = OnEquip;
            EventTriggerListener.Get( View.BtnCharacter ).onClick = OnEquip;

            // Skill labels get hover handlers that read the label's own text to find the skill.
            for( int i = 0; i < View.AllDesSkills.Count; i++ )
            {
                var text = View.AllDesSkills[ i ];
                EventTriggerListener.Get( text.gameObject ).onEnter = OnEnterSkillDes;
                EventTriggerListener.Get( text.gameObject ).onExit = OnExitSkillDes;
            }
            // Each stat hover area's position in ProEmptyRayCast picks its tooltip text in
            // OnEnterOhterObj, so the list order must match the cases there.
            for( int i = 0; i < View.ProEmptyRayCast.Count; i++ )
            {
                var text = View.ProEmptyRayCast[ i ];
                EventTriggerListener.Get( text ).onEnter = OnEnterOhterObj;
                EventTriggerListener.Get( text ).onExit = OnExitProDes;
            }
        }

        /// <summary>
        /// Unlike OnExitSkillDes, this clears and hides the tooltip with no checks.
        /// </summary>
        void OnExitProDes( GameObject obj )
        {
            View.DesSkillInfo.text = "";
            View.ObjDesSkillInfo.gameObject.SetActive( false );
        }

        private void OnEnterOhterObj( GameObject obj )
        {
            // IndexOf gives -1 for an object not in the list; no case matches, but the sound still
            // plays and the panel still shows its previous text.
            var index = View.ProEmptyRayCast.IndexOf( obj );
            switch( index )
            {
                case 0:
                    View.DesSkillInfo.text = "生命: 生命值";
                    break;
                case 1:
                    View.DesSkillInfo.text = "伤害: 基础伤害值";
                    break;
                case 2:
                    View.DesSkillInfo.text = "力量: 影响基础伤害值";
                    break;
                case 3:
                    View.DesSkillInfo.text = "守备: 影响受到的伤害值";
                    break;
                case 4:
                    View.DesSkillInfo.text = "速度: 速度越高,必杀越高,触发必杀几率与双方的速度之差有关\n<color=orange>部队总速度高的一方会获得战斗先手</color>";
                    break;
                case 5:
                    // A grow value of "D" gets only the generic line. Any other value adds the
                    // levels at which the hero gains a skill and a talent boost.
                    var curHeroDefine = new HeroDefine(CurBagItem?.HeroData?.GuidId);
                    if (curHeroDefine.Grow == "D")
                    {
                        View.DesSkillInfo.text = "成长: 成长越高,升级提升的属性越多(40级满级)";
                    }
                    else
                    {
                        string grow = $"{curHeroDefine.Name}等级到达{curHeroDefine.GetGrowSkillInfo()}时,获得新技能";
                        string talent = $"{curHeroDefine.Name}等级到达{curHeroDefine.GetGrowTalentInfo()}时,天赋获得增强";
                        View.DesSkillInfo.text = $"成长: 成长越高,升级增加的属性越多(40级满级)\n{grow}\n{talent}";
                    }
                    break;
                case 6:
                    var data = CurBagItem?.HeroData;
                    // With no selection this leaves the switch without setting text, so the panel
                    // below opens with whatever text it already held.
                    if( data == null ) break;

                    HeroDefine def = new HeroDefine(data);
                    string tanlent = def.TalentDes;

                    View.DesSkillInfo.text = $"{def.Name}天赋:\n{tanlent}";
                    break;
            }

            AudioController.Play( "select_fighthero", .5f, 0, 0 );

            View.ObjDesSkillInfo.gameObject.SetActive( true );
        }

        /// <summary>
        /// Labels with no text are skipped, matching OnEnterSkillDes, so hovering an empty skill
        /// slot never touches the panel.
        /// </summary>
        private void OnExitSkillDes( GameObject obj )
        {
            var text = obj.GetComponent<Text>();
            if( text == null ) return;
            if( string.IsNullOrEmpty( text.text ) ) return;

            View.DesSkillInfo.text = "";
            View.ObjDesSkillInfo.gameObject.SetActive( false );
        }

        /// <summary>
        /// Label text is "Name" or "Name:value". Example: "Fireball:30" splits into
        /// ["Fireball","30"]; the config's Des gets "{val}" replaced by 30 and shows as
        /// "Fireball[30]: ...". Without a colon it shows "Name:Des". If no config matches, the
        /// panel opens with its old text.
        /// </summary>
        private void OnEnterSkillDes( GameObject obj )
        {
            var text = obj.GetComponent<Text>();
            if( text == null ) return;

            var context = text.text;
            if( string.IsNullOrEmpty( context ) ) return;

            // RemoveEmptyEntries drops blank parts, so text such as ":30" makes "30" the name
            // looked up.
            string[] components = context.Split( new[] { ':' }, StringSplitOptions.RemoveEmptyEntries );
            string skillName = components[ 0 ];
            var skillDefine = GameGloble.SkillConfigs.FirstOrDefault( p => p.Name == skillName );
            if( skillDefine != null )
            {
                AudioController.Play( "select_fighthero", .3f, 0, 0 );

                string des = skillDefine.Des;

                if( components.Length > 1 )
                {
                    var result = des.Replace( "{val}", components[ 1 ] );
                    View.DesSkillInfo.text = $"{skillName}[{components[ 1 ]}]: {result}";
                }
                else
                {
                    View.DesSkillInfo.text = $"{skillName}:{des}";
                }
            }
            View.ObjDesSkillInfo.gameObject.SetActive( true );
        }

        /// <summary>
        /// Needs a selected hero; hired heroes get a floating tip shown for 2.4 and no picker.
        /// </summary>
        private void OnEquip( GameObject obj )
        {
            if( CurBagItem?.HeroData == null )
            {
                return;
            }

            if( CurBagItem.HeroData.GetRecruitState() == RecruitType.Temporary )
            {
                TipsViewMgr.Instance.ShowFloatTips("雇佣的英雄不能装备武器和铭文", 2.4f);
                return;
            }

            var heroDefine = new HeroDefine( CurBagItem.HeroData );
            var name = obj.name;
            switch( name )
            {
                // Rune pickers pass slot 0 or 1, the hero's rune type and a flag that is false for
                // slot 0 and true for slot 1. Equip pickers pass only slot and type.
                case "BtnRune1":
                    ItemSelectViewMgr.Instance.RefreshData( 0, heroDefine.RuneType1, false );
                    ItemSelectViewMgr.Instance.Open();
                    break;
                case "BtnRune2":
                    ItemSelectViewMgr.Instance.RefreshData( 1, heroDefine.RuneType2,true );
                    ItemSelectViewMgr.Instance.Open();
                    break;
                case "BtnEquip1":
                    ItemSelectViewMgr.Instance.RefreshData( 0, heroDefine.EquipType1 );
                    ItemSelectViewMgr.Instance.Open();
                    break;
                case "BtnEquip2":
                    ItemSelectViewMgr.Instance.RefreshData( 1, heroDefine.EquipType2 );
                    ItemSelectViewMgr.Instance.Open();
                    break;
                case "BtnCharacter":
                    // The character picker replaces this view, which is hidden before the picker
                    // refreshes and opens.
                    View.gameObject.SetActiveWhenNeeded( false );
                    ChessSelectViewMgr.Instance.Refresh();
                    ChessSelectViewMgr.Instance.Open();
                    break;
                default:
                    Debug.LogError( "hahahahah:" + name );
                    break;
            }
        }

        /// <summary>
        /// The order matters: RefreshData resets to page 0 before the hero and red dots are drawn
        /// from the new list.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            RefreshData( GameGloble.Role.Hero );

            RefreshCurHero();

            UpdateBagRedTips();
        }

        /// <summary>
        /// Only re-sorts into TempHeroDatas. Unlike RefreshData it does not filter expired hires or
        /// touch paging or the bag.
        /// </summary>
        public void UpdataBagData( List<HeroData> datas )
        {
            //重庆排序3 品质 星级 等级
            if( datas == null )
            {
                datas = new List<HeroData>();
            }

            // Sorted by Rare, then Star, then Lv, all descending, so the rarest, highest-star hero
            // leads.
            TempHeroDatas = datas.OrderByDescending( p => p.Rare ).ThenByDescending( r => r.Star ).ThenByDescending( o => o.Lv ).ToList();
        }

        /// <summary>
        /// Sorts, filters out expired hires, resets to the first page and fills the bag with that
        /// page.
        /// </summary>
        public void RefreshData( List<HeroData> datas )
        {
            //重庆排序3 品质 星级 等级
            if( datas == null )
            {
                datas = new List<HeroData>();
            }

            TempHeroDatas = datas.OrderByDescending( p => p.Rare ).ThenByDescending( r => r.Star ).ThenByDescending( o => o.Lv ).ToList();;

            // 过滤已过期雇佣的英雄
            TempHeroDatas = TempHeroDatas.Where(p=> p.GetRecruitState() != RecruitType.Expired).ToList();

            View.BagCurPage = 0;
            // Integer division gives the last page index. For 25 heroes and 10 per page, 24/10 = 2
            // shows "1/3". For 0 heroes, -1/10 truncates to 0 and shows "1/1".
            View.BagMaxPage = (TempHeroDatas.Count - 1) / View.BagMgr.CountInPage;
            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";

            CurPageHeros = TempHeroDatas.Take( View.BagMgr.CountInPage ).ToList();
            BagViewMgr.RefreshHero( CurPageHeros );

        }

        /// <summary>
        /// Does nothing on the last page. The hero panel is not redrawn here; only the bag slots
        /// and their red dots change.
        /// </summary>
        private void GoNextPage()
        {
            if( View.BagCurPage >= View.BagMaxPage )
                return;

            CurBagItem = null; //清空装备
            int count = View.BagMgr.CountInPage;

            View.BagCurPage++;
            // Keeps the page within 0..BagMaxPage.
            View.BagCurPage = Mathf.Min( View.BagCurPage, View.BagMaxPage );

            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";
            // For page 2 with 10 per page, this skips 20 and takes up to 10.
            CurPageHeros = TempHeroDatas.Skip( View.BagCurPage * count ).Take( count ).ToList();
            BagViewMgr.RefreshHero( CurPageHeros );

            UpdateBagRedTips();
        }

        /// <summary>
        /// Mirror of GoNextPage: it stops at page 0 and clears the selection before showing the
        /// previous slice.
        /// </summary>
        private void GoBackPage()
        {
            if( View.BagCurPage <= 0 )
                return;

            CurBagItem = null; //清空装备
            int count = View.BagMgr.CountInPage;

            View.BagCurPage--;
            View.BagCurPage = Mathf.Max( View.BagCurPage, 0 );

            View.BagMgr.DesPage.text = $"{View.BagCurPage + 1}/{View.BagMaxPage + 1}";
            CurPageHeros = TempHeroDatas.Skip( View.BagCurPage * count ).Take( count ).ToList();
            BagViewMgr.RefreshHero( CurPageHeros );

            UpdateBagRedTips();
        }

        /// <summary>
        /// Called from Close so reopening the screen starts with no selected slot.
        /// </summary>
        public void Clear()
        {
            CurBagItem = null;
        }

        /// <summary>
        /// Ignores empty slots and a click on the slot already selected, so a repeat click does not
        /// redraw.
        /// </summary>
        private void SelectItem( BagItem obj )
        {
            if( obj.HaveData == false ) return;
            if( CurBagItem != null && CurBagItem.Item == obj ) return;

            View.BagMgr.ObjSelect.transform.SetParent( obj.transform );
            View.BagMgr.ObjSelect.transform.localPosition = Vector3.zero;
            // After SetParent the marker counts among the slot's children; index childCount-2
            // leaves exactly one child drawn above it.
            View.BagMgr.ObjSelect.transform.SetSiblingIndex( obj.transform.childCount - 2 );
            // The selected data comes from BagViewMgr's lookup of this slot. RefreshCurHero then
            // redraws from it.
            CurBagItem = BagViewMgr.FindItem( obj );

            RefreshCurHero();
        }

        /// <summary>
        /// proData holds at least five values in the order atk, def, spd, mag, hp. The old values
        /// are parsed from the stat labels, so those labels must hold plain integers, as
        /// RefreshCurHero writes them.
        /// </summary>
        public void GoProChangeAni( List<int> proData )
        {
            //强化动画
            LeanTween.cancel( View.ObjTipEuip1 );
            LeanTween.delayedCall( View.ObjTipEuip1, 4, () =>
            {
                foreach( var text in View.DesProChange )
                {
                    text.text = "";
                }
                foreach( var image in View.ObjProChange )
                {
                    ResMgr.Intance.SetEmpty( image );
                }
            } );
            foreach( var text in View.DesProChange )
            {
                text.text = "";
            }

            int curAtk = proData[ 0 ];
            int curDef = proData[ 1 ];
            int curSpd = proData[ 2 ];
            int curMag = proData[ 3 ];
            int curHp = proData[ 4 ];

            int oldAtk = int.Parse( View.DesAtk.text );
            int oldDef = int.Parse( View.DesDef.text );
            int oldSpd = int.Parse( View.DesSpd.text );
            int oldMag = int.Parse( View.DesMag.text );
            int oldHp = int.Parse( View.DesHp.text );

            // Labels are set to the new values at once, and then TextProAni counts each one up
            // from its old value.
            View.DesAtk.text = curAtk.ToString();
            View.DesDef.text = curDef.ToString();
            View.DesSpd.text = curSpd.ToString();
            View.DesMag.text = curMag.ToString();
            View.DesHp.text = curHp.ToString();

            TextProAni( proData[ 0 ], oldAtk, View.ObjProChange[ 0 ], View.DesProChange[ 0 ], View.DesAtk );
            TextProAni( proData[ 1 ], oldDef, View.ObjProChange[ 1 ], View.DesProChange[ 1 ], View.DesDef );
            TextProAni( proData[ 2 ], oldSpd, View.ObjProChange[ 2 ], View.DesProChange[ 2 ], View.DesSpd );
            TextProAni( proData[ 3 ], oldMag, View.ObjProChange[ 3 ], View.DesProChange[ 3 ], View.DesMag );
            TextProAni( proData[ 4 ], oldHp, View.ObjProChange[ 4 ], View.DesProChange[ 4 ], View.DesHp );
        }

        /// <summary>
        /// Example: old 100, cur 120 writes "20" in green, sets sprite "jiantou2" and counts the
        /// label from 100 to 120 over 0.8. A drop writes the difference in red with "jiantou3". If
        /// nothing changed, the arrow is cleared and no tween runs.
        /// </summary>
        void TextProAni( int cur, int old, Image objTip, Text showDes, Text changeDes )
        {
            if( old == cur )
            {
                ResMgr.Intance.SetEmpty( objTip );
                return;
            }

            if( cur > old )
            {
                showDes.text = $"{cur - old}";
                showDes.color = Color.green;
                ResMgr.Intance.SetSprite( objTip, "jiantou2" );
            }
            else
            {
                showDes.text = $"{old - cur}";
                showDes.color = Color.red;
                ResMgr.Intance.SetSprite( objTip, "jiantou3" );
            }

            LeanTween.value( objTip.gameObject, ( float f ) =>
             {
                 changeDes.text = $"{(int)f }";
             }, old, cur, .8f );
        }

        /// <summary>
        /// Uses the selected hero's _id, or the role's first hero when nothing is selected.
        /// </summary>
        public void RefreshCurHero()
        {
            string id = CurBagItem?.HeroData?._id;
            // 如果不存在，仍然显示已拥有的第一个英雄
            if( string.IsNullOrEmpty( id ) )
            {
                if (GameGloble.Role.Hero != null && GameGloble.Role.Hero.Count > 0)
                {
                    id = GameGloble.Role.Hero[ 0 ]._id;
                }
            }

            HeroData heroData = GameGloble.Role.TryGetHero(id);
            HeroDefine dataDefine = new HeroDefine(heroData);
            // A temporary hire's level is set to the role's top hero level before any stat is
            // read, so the stats shown match that level.
            if (heroData.GetRecruitState() == RecruitType.Temporary)
            {
                dataDefine.Data.Lv = GameGloble.Role.GetTopLvInHero();
            }

            string exName = dataDefine.ExName;
            string name = dataDefine.Name;

            int atk = dataDefine.Atk;
            int def = dataDefine.Def;
            int spd = dataDefine.Spd;
            int power = dataDefine.Power;
            int hp = dataDefine.Hp;
            string grow = dataDefine.Grow;
            Character character = heroData.Character;

            Rare rare = dataDefine.Rare;
            EquipType equipType1 = dataDefine.EquipType1;
            EquipType equipType2 = dataDefine.EquipType2;
            RuneType runeType1 = dataDefine.RuneType1;
            RuneType runeType2 = dataDefine.RuneType2;

            string sRare = rare.ToString();
            string sCharacter = character.ToString();
            // Sprite names are built from enum names, with a prefix for equip types. Asset names
            // must match these strings exactly.
            string sEquipType1 = "equiptpye_" + equipType1;
            string sEquipType2 = "equiptpye_" + equipType2;
            string sRuneType1 = runeType1.ToString();
            string sRuneType2 = runeType2.ToString();

            ResMgr.Intance.SetSprite( View.ImageRare, sRare );
            View.ImageRare.SetNativeSize();
            ResMgr.Intance.SetSprite( View.ImageCharacter, sCharacter );
            View.ImageCharacter.SetNativeSize();
            ResMgr.Intance.SetSprite( View.ImageEquipType1, sEquipType1 );
            ResMgr.Intance.SetSprite( View.ImageEquipType2, sEquipType2 );
            ResMgr.Intance.SetSprite( View.ImageRuneType1, sRuneType1 );
            ResMgr.Intance.SetSprite( View.ImageRuneType2, sRuneType2 );

            // Spine data comes from a prefab in Resources. Toggling the object around
            // Initialize(true) rebuilds it with the new asset. If the prefab is missing, the
            // previous hero's skeleton stays.
            GameObject go = Resources.Load<GameObject>( "HeroRelation/" + heroData.ImageId );
            if( go != null )
            {
                HeroRelation comp = go.GetComponent<HeroRelation>();
                View.HeroGraphic.skeletonDataAsset = comp.SkeletonDataAsset;
                View.HeroGraphic.gameObject.SetActive( false );
                View.HeroGraphic.Initialize( true );
                View.HeroGraphic.gameObject.SetActive( true );
            }

            // Exactly the game's MaxHeroLv shows "lv.Max"; a negative level shows as 0.
            int maxLv = GameGloble.Data.GetGame().MaxHeroLv;
            if( heroData.Lv == maxLv )
            {
                View.DesLv.text = "lv.Max";
            }
            else
            {
                int showLv = Mathf.Max( 0, heroData.Lv );
                View.DesLv.text = "lv." + showLv;
            }

            View.DesHp.text = "" + hp;
            View.DesAtk.text = "" + atk;
            View.DesDef.text = "" + def;
            View.DesSpd.text = "" + spd;
            View.DesMag.text = "" + power;
            View.DesGrow.text = grow;
            View.DesTitle.text = "";
            View.DesName.text = exName + " " + name;

            // The skill array fills DesHeroSkill in order from index 0, then the equip and rune
            // labels from fixed indices 6 to 11. It needs at least 12 entries and at least as many
            // as DesHeroSkill holds.
            string[] skillNames = dataDefine.Skill;
            int index = -1;
            foreach( var skill in View.DesHeroSkill )
            {
                index++;
                skill.text = skillNames[ index ];
            }
            View.DesEquip1Skill[ 0 ].text = skillNames[ 6 ];
            View.DesEquip1Skill[ 1 ].text = skillNames[ 7 ];

            View.DesEquip2Skill[ 0 ].text = skillNames[ 8 ];
            View.DesEquip2Skill[ 1 ].text = skillNames[ 9 ];

            View.DesRuneSkill1.text = skillNames[ 10 ];
            View.DesRuneSkill2.text = skillNames[ 11 ];

            int starNum = heroData.Star;
            foreach( GameObject star in View.Stars )
            {
                star.SetActive( false );
            }
            // Turns on no more stars than there are star objects.
            int max = Mathf.Min( starNum, View.Stars.Count );
            for( int i = 0; i < max; i++ )
            {
                View.Stars[ i ].SetActive( true );
            }

            //add equip image
            if( heroData.Equip1 != null )
            {
                EquipDefine e = new EquipDefine( heroData.Equip1 );
                ResMgr.Intance.SetSprite( View.ImageEquip1, e.ImageId );
            }
            else
            {
                ResMgr.Intance.SetEmpty( View.ImageEquip1 );
            }

            if( heroData.Equip2 != null )
            {
                EquipDefine e = new EquipDefine( heroData.Equip2 );
                ResMgr.Intance.SetSprite( View.ImageEquip2, e.ImageId );
            }
            else
            {
                ResMgr.Intance.SetEmpty( View.ImageEquip2 );
            }

            // The title is the rune 1 title, the rune 2 title, or both joined with "の". Each is
            // chosen from the rune's titles by its TitleIndex.
            string sTitle = "";
            //add rune image  
            if( heroData.Rune1 != null )
            {
                ResMgr.Intance.SetSprite( View.ImageRune1, heroData.Rune1.GuidId );
                RuneDefine rune = new RuneDefine( heroData.Rune1 );
                int tIndex = (int)heroData.Rune1.TitleIndex;
                string title = rune.Titile[ tIndex ];

                if( string.IsNullOrEmpty( sTitle ) )
                    sTitle += title;
            }
            else
            {
                ResMgr.Intance.SetEmpty( View.ImageRune1 );
            }

            if( heroData.Rune2 != null )
            {
                ResMgr.Intance.SetSprite( View.ImageRune2, heroData.Rune2.GuidId );
                RuneDefine rune = new RuneDefine( heroData.Rune2 );
                int tIndex = (int)heroData.Rune2.TitleIndex;
                string title = rune.Titile[ tIndex ];
                if( string.IsNullOrEmpty( sTitle ) )
                    sTitle += title;
                else
                    sTitle = $"{sTitle}の{title}";
            }
            else
            {
                ResMgr.Intance.SetEmpty( View.ImageRune2 );
            }

            //获取称号
            View.DesTitle.text = sTitle;

            UpdataCurHeroRedTips();
        }

        /// <summary>
        /// Uses the same fallback to the first hero as RefreshCurHero. It sets the four slot red
        /// dots; a temporary hire has all four hidden.
        /// </summary>
        private void UpdataCurHeroRedTips()
        {
            HeroData shownData = CurBagItem?.HeroData;
            if (shownData == null && GameGloble.Role.Hero != null && GameGloble.Role.Hero.Count > 0)
            {
                shownData = GameGloble.Role.Hero[0];
            }
            if (shownData == null)
            {
                return;
            }
            if (shownData.GetRecruitState() == RecruitType.Temporary)
            {
                View.ObjTipEuip1.gameObject.SetActiveWhenNeeded(false);
                View.ObjTipEuip2.gameObject.SetActiveWhenNeeded(false);
                View.ObjTipRune1.gameObject.SetActiveWhenNeeded(false);
                View.ObjTipRune2.gameObject.SetActiveWhenNeeded(false);
                return;
            }

            string id = shownData._id;
            HeroData heroData = GameGloble.Role.TryGetHero(id);
            HeroDefine dataDefine = new HeroDefine(heroData);

            EquipType equipType1 = dataDefine.EquipType1;
            EquipType equipType2 = dataDefine.EquipType2;
            RuneType runeType1 = dataDefine.RuneType1;
            RuneType runeType2 = dataDefine.RuneType2;

            bool oldEquipType1 = CheckHeroEquipTip(heroData.Equip1, equipType1);
            bool oldEquipType2 = CheckHeroEquipTip(heroData.Equip2, equipType2);

            View.ObjTipEuip1.gameObject.SetActiveWhenNeeded(oldEquipType1);
            View.ObjTipEuip2.gameObject.SetActiveWhenNeeded(oldEquipType2);

            bool oldRuneType1 = CheckHeroRuneTip(heroData.Rune1, runeType1);
            // Rune slot 2 is checked without the type limit, so any owned rune lights its dot
            // while the slot is empty.
            bool oldRuneType2 = CheckHeroRuneTip(heroData.Rune2, runeType2,false);
            View.ObjTipRune1.gameObject.SetActiveWhenNeeded(oldRuneType1);
            View.ObjTipRune2.gameObject.SetActiveWhenNeeded(oldRuneType2);
        }

        // 选择英雄之后当前page里更新红点
        public void UpdateBagRedTips()
        {
            // Rebuilds TempHeroDatas from the role with the same order and filter as RefreshData
            // but keeps BagCurPage, so the dots follow any change to the role's hero list.
            int count = View.BagMgr.CountInPage;

            List<HeroData> All = GameGloble.Role.Hero;
            //重庆排序3 品质 星级 等级
            TempHeroDatas = All.OrderByDescending( p => p.Rare ).ThenByDescending( r => r.Star ).ThenByDescending( o => o.Lv ).Where( p => p.GetRecruitState() != RecruitType.Expired ).ToList();

            CurPageHeros = TempHeroDatas.Skip(View.BagCurPage * count).Take(count).ToList();

            foreach( GameObject child in View.BagHeroTips )
            {
                child.SetActiveWhenNeeded( false );
            }
            for( int i = 0; i < CurPageHeros.Count; i++ )
            {
                var hero = CurPageHeros[ i ];
                bool temp = CheckHeroBagRedTip( hero );
                // BagHeroTips must have at least CountInPage entries, because each hero on the
                // page lights the tip at its own index.
                View.BagHeroTips[ i ].SetActiveWhenNeeded( temp );
            }

        }

        /// <summary>
        /// Checks equip 1, equip 2, rune 1 and rune 2 in that order and stops at the first true;
        /// hired heroes never get a bag dot.
        /// </summary>
        private bool CheckHeroBagRedTip( HeroData hero )
        {
            if (hero.GetRecruitState() == RecruitType.Temporary)
            {
                return false;
            }
            HeroDefine dataDefine = new HeroDefine( hero );
            if( CheckHeroEquipTip( hero.Equip1, dataDefine.EquipType1 ) )
                return true;
            if( CheckHeroEquipTip( hero.Equip2, dataDefine.EquipType2 ) )
                return true;
            if( CheckHeroRuneTip( hero.Rune1, dataDefine.RuneType1 ) )
                return true;
            if( CheckHeroRuneTip( hero.Rune2, dataDefine.RuneType2,false ) )
                return true;
            return false;
        }

        /// <summary>
        /// Scans every owned equip. Example: the slot holds MyRare 2 and an owned equip of the same
        /// type has MyRare 3, so it returns true. An empty slot returns true if any equip of the
        /// type exists.
        /// </summary>
        private bool CheckHeroEquipTip( EquipData equipData, EquipType type )
        {
            var datas = GameGloble.Role.Equip;
            foreach( EquipData data in datas )
            {
                EquipDefine define = new EquipDefine( data );
                if( define.Type == type )
                {
                    if( equipData == null )
                    {
                        return true;
                    }
                    if( new EquipDefine( equipData ).MyRare < define.MyRare )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A filled rune slot never shows a tip, and neither does owning no runes. With limit false
        /// any rune counts; otherwise only a rune of the given type. Rarity is not compared.
        /// </summary>
        private bool CheckHeroRuneTip( RuneData runeData, RuneType type ,bool limit = true)
        {
            if( runeData != null )
            {
                return false;
            }
            List<RuneData> datas = GameGloble.Role.Rune;
            if( datas.Count == 0 )
            {
                return false;
            }
            if (!limit)
            {
                return true;
            }
            foreach( RuneData data in datas )
            {
                RuneDefine define = new RuneDefine( data );
                if( define.Type == type )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Activates the view after the base open logic runs.
        /// </summary>
        public override void Open()
        {
            base.Open();
            View.gameObject.SetActive(true);
        }

        /// <summary>
        /// Clearing the selection before opening the main view means the next Refresh falls back to
        /// the first hero.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            this.Clear();
            MainViewMgr.Instance.Open();
        }
    }
}
