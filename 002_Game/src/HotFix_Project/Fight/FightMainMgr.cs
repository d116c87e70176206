/*
 * Runs one battle from setup to result. Init clears leftover state, builds both teams from the
 * chosen heroes and the stage or arena data, binds each FightHeroMgr to a pooled FightHero view
 * and HUD, attaches skills, then picks the side that acts first by total speed. Rounds alternate
 * through RoundStart, a chain of magic steps (DoMagicRecover, DoMagicDamage, EndRecoverAndMagic)
 * and RoundEnd; hero callbacks such as OnHeroEndRound and OnHeroDie drive that chain back into
 * this class. Blank clicks and drags arrive through callbacks wired in the constructor and become
 * select, move, attack or magic-target actions. FightEnd reports the result for each game mode,
 * then shows the win or loss screen or returns to the adventure map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using HotFix_Project.Adventure;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using HotFix_Project.Network;
using Spine.Unity;
using UnityEngine;
using Random = System.Random;
namespace HotFix_Project.Fight
{
    /// <summary>
    /// 一场战斗的逻辑模块 从进入战斗流程到结束只会有一个实例在运行
    /// </summary>
    public class FightMainMgr
    {
        /// <summary>
        /// Created lazily by Instance, so the constructor's input wiring happens on the first
        /// access to Instance and not at program start.
        /// </summary>
        private static FightMainMgr _instance;
        
        //--------------------static property--------------------
        public static FightMainMgr Instance
        {
            get { return _instance ?? (_instance = new FightMainMgr()); }
        }
        //--------------------------------------------------------
        
        public bool PreLoadSomeFx = false;
        
        //Mgr集合信息
        public List<FightHeroMgr> TeamPlayers = new List<FightHeroMgr>();
        /// <summary>
        /// Player managers move here from TeamPlayers in OnHeroDie, and RoundStart then calls
        /// StartMyRoundWhileDead on each of them at every player round start.
        /// </summary>
        public List<FightHeroMgr> TeamPlayersDie = new List<FightHeroMgr>();
        public List<FightHeroMgr> TeamEnemys = new List<FightHeroMgr>();
        /// <summary>
        /// Dead enemy slots. DoNewMonsterAppear reuses their views and HUDs for extra stage
        /// monsters and then removes the reused entries from this list.
        /// </summary>
        public List<FightHeroMgr> TeamEnemysDie = new List<FightHeroMgr>();
        /// <summary>
        /// Every manager built for this fight, on both sides. OnHeroDie does not remove entries, so
        /// loops over this list test IsDead or State where a dead hero must be skipped.
        /// ClearFightData empties it.
        /// </summary>
        public List<FightHeroMgr> AllHeros = new List<FightHeroMgr>();

        /// <summary>
        /// Snapshot of the side acting this round, taken with ToList in RoundStart so that deaths
        /// during the round don't change it. It stays null until the first ClearFightData call
        /// creates it.
        /// </summary>
        private List<FightHeroMgr> actionTeam = null;
        /// <summary>
        /// The side waiting this round. DoRoundResetInfo calls WaitEnemyRound on each entry.
        /// </summary>
        private List<FightHeroMgr> waitTeam = null;
        
        
        

        //剧情数据结构
        public List<HeroData> CurStageMoreMonsters = new List<HeroData>();
        /// <summary>
        /// Maps a clicked FightHero view to its manager. The team builders fill it, and
        /// AppearMoreMonster repoints an entry when a new monster reuses a dead view.
        /// </summary>
        public Dictionary<FightHero, FightHeroMgr> MapHeroMgrs = new Dictionary<FightHero, FightHeroMgr>();
        
        //界面信息
        public Action<FightBlank> ActionSelectBlank;

        //当前操作的英雄信息
        public FightHeroMgr CurActionHero;
        /// <summary>
        /// Set only in adventure mode, by InitPlayerTeam. StartFight and the player RoundStart call
        /// into it in that mode.
        /// </summary>
        public FightRoleMgr CurFightRoleMgr;
        
        //限制点击开关 自动游戏时打开 播放大招动画时打开 魔法攻击动画时打开 
        public bool LimitControl;

        //当前有英雄正在在做事情 比如攻击和移动等 没有做完不切下一阶段
        public bool OneHeroIsDoing;
        
        //当前表示的阶段为我方还是电脑
        private bool _curIsPlayerPhase;
        /// <summary>
        /// The setter mirrors the value into U3dFightMgr so the view side sees the same phase.
        /// Assign through the property, not through the field.
        /// </summary>
        public bool CurIsPlayerPhase
        {
            get
            {
                return _curIsPlayerPhase;
            }
            set
            {
                _curIsPlayerPhase = value;
                U3dFightMgr.Instance.CurIsPlayerPhase = value;
            }
        }
        
        /// <summary>
        /// 这场比赛数值统计 根据难度计算出获胜奖励的掉落
        /// </summary>
        private int _stageScore = 0;
        /// <summary>
        /// Read-only from outside. FightEnd resets it to zero and, after a normal-mode win, fills
        /// it from GetFightScore.
        /// </summary>
        public int StageScore
        {
            get
            {
                return _stageScore;
            }
        }
        
        //当前关卡配置表数据
        public StageDefine CurStageDefine;
        
        //在战斗中回合是否自动化开关
        public bool AutoFight;
    
        //当前的状态为是白天还是黑夜 白天为false 黑夜为true
        private bool _curIsNight;
        /// <summary>
        /// The setter mirrors into U3dFightMgr like CurIsPlayerPhase does. StartFight sets the
        /// first value, and ChangeDayNight flips it on every sixth round end.
        /// </summary>
        public bool CurIsNight
        {
            get
            {
                return _curIsNight;
            }
            set
            {
                _curIsNight = value;
                U3dFightMgr.Instance.CurIsNight = value;
            }
        }
        
        //是否正在流程完毕了这场战斗
        public bool FightIsEnd = false;

        //是否胜利那场战斗
        public bool GameWin;
        
        //是否输掉那场战斗
        public bool GameLost;
        
        //战局的AI情况
        public AiMode CurAiMode;

        //这场战斗双方已经进行了几回合
        public int CountEndRound;
        
        //是否托拽了一个英雄
        public bool Draged;
        
        //格子管理器 当前被选择的格子
        private FightBlank _curBlank;

        public FightBlank CurBlank
        {
            get
            {
                return _curBlank;
            }
            set
            {
                _curBlank = value;
            }
        }
        
        //角色管理器 当前操控的英雄
        public FightHeroMgr CurHeroMgr;
        /// <summary>
        /// Set by OnHeroDie to the manager that died most recently.
        /// </summary>
        public FightHeroMgr LastDieHeroMgr;
        /// <summary>
        /// Set by OnHeroEndMove before the other heroes are notified through OnOtherHeroEndMove.
        /// </summary>
        public FightHeroMgr CurMoveEndHero;
        
        /// <summary>
        /// Hooks that RoundStart runs at the start of each player or enemy round. ClearFightData
        /// empties both lists and RoundStart does not remove entries, so a hook added mid-fight
        /// runs again at every matching round start.
        /// </summary>
        public List<Action> OnPlayerRoundStart = new List<Action>();
        public List<Action> OnEnemyRoundStart = new List<Action>();
        
        /// <summary>
        /// Per-fight bonus counters, set back to zero by ClearFightData.
        /// </summary>
        public int ExtraExp;
        public int ExtraCoin;
        public int ExtraTreasure;
        public int ExtraJewel;
        
        /// <summary>
        /// Private, so the single instance comes through Instance. It hooks blank select, release,
        /// double click and drag start from U3dFightMgr, and drag-path updates from DragControl,
        /// into the handlers further down.
        /// </summary>
        private FightMainMgr()
        {
            //当选择空格子和英雄时及取消时的回调
            U3dFightMgr.Instance.OnSelectFightBlank = OnSelectBlank;
            U3dFightMgr.Instance.OnSelectUpFightBlank = OnSelectUpBlank;
            U3dFightMgr.Instance.OnDeSelectFightBlank = OnDeSelectBlank;
            U3dFightMgr.Instance.OnDoubleClickBlank = OnDoubleClickBlank;
            U3dFightMgr.Instance.OnDragBlank = OnStartDragBlank;
            
            //设置拖拽信号到指定格子时的回调
            DragControl.Instance.ActionMoveToBlank = OnDragSignalToBlank;
        }
        
        
        /// <summary>
        /// 一回合开始时回合多个方法回调都会进入这里做一些数据的重置
        /// </summary>
        public void ClearFightData()
        {
            // The two round lists are created on the first clear and reused after that; later
            // calls only empty them.
            if (actionTeam == null)
            {
                actionTeam = new List<FightHeroMgr>();
                waitTeam = new List<FightHeroMgr>();
            }
            
            // Shows the speed comparison text that GetPhase fills. RoundEnd hides it again.
            FightViewMgr.Instance.View.DesSpdVs.gameObject.SetActiveWhenNeeded(true);
            actionTeam.Clear();
            waitTeam.Clear();
            
            OnPlayerRoundStart.Clear();
            OnEnemyRoundStart.Clear();
            
            // Flags and counters go back to their start values so that no win, loss or end flag
            // left from the previous fight makes RoundEnd or the result callbacks return early.
            LimitControl = false;
            GameWin = false;
            FightIsEnd = false;
            GameLost = false;
            CountEndRound = 0;
            ExtraExp = 0;
            ExtraCoin = 0;
            ExtraTreasure = 0;
            ExtraJewel = 0;
            CurHeroMgr = null;
            OneHeroIsDoing = false;
            
            // Drops the references to the acting and selected hero on both the logic side and the
            // view side.
            U3dFightMgr.Instance.HeroIsDoing = null;
            CurActionHero = null;
            FightSelectMgr.Instance.CurrentSelectable = null;
            
            U3dFightMgr.Instance.ClearHeros();
            U3dFightMgr.Instance.CurActionHero = null;
            MapHeroMgrs.Clear();
            AllHeros.Clear();
            FightAiMgr.Instance.Clear();
            FightViewMgr.Instance.Clear();
            
            //重置所有英雄的初始信息
            foreach (FightHero fightHero in U3dFightMgr.Instance.TeamAllHeroes)
            {
                // Each pooled hero view is reset: its position child is reattached and centred,
                // the Spine speed and tint are restored when a skeleton exists, and the view and
                // change tip are hidden until a team build shows them again.
                fightHero.ObjPosition.SetParent(fightHero.transform);
                fightHero.ObjPosition.localPosition = Vector3.zero;
                if (fightHero.SkeletonAnimation != null && fightHero.SkeletonAnimation.Skeleton != null)
                {
                    fightHero.SkeletonAnimation.timeScale = 1;
                    fightHero.SkeletonAnimation.Skeleton.SetColor(Color.white);
                }
                fightHero.gameObject.SetActive(false);
                fightHero.ObjChangeTip.SetActive(false);
            }

            // Every HUD is hidden; the team builders show only the slots they use.
            foreach (FightHeroHud U3dFightMgrEnemyHeroHud in U3dFightMgr.Instance.EnemyHeroHuds)
                U3dFightMgrEnemyHeroHud.gameObject.SetActive(false);
              
            foreach (FightHeroHud U3dFightMgrPlayerHeroHud in U3dFightMgr.Instance.PlayerHeroHuds)
                U3dFightMgrPlayerHeroHud.gameObject.SetActive(false);
        }


        //给外部调用进入一轮战斗开始的流程
        public void Init()
        {
            // Setup order matters: the clear runs first, the teams are built before skills because
            // InitFightSkill walks AllHeros, and StartFight comes last.
            CameraMgr.Instance.MakeMainCameraToMainCamera();
            
            // ClearFightData has to run before the team builders, because they add to AllHeros and
            // call MapHeroMgrs.Add, which throws on a view that is already a key.
            ClearFightData();
            
            //初始化战斗场景
            InitScene();
            
            
            //初始化玩家英雄
            InitPlayerTeam();
            
            //初始化敌人英雄
            InitEnemyTeam();

            //初始化技能
            InitFightSkill();
            
            // Skills are attached to both teams before StartFight calls OnFightStart on every hero
            // and picks the first phase.
            StartFight();
            
            GameMgr.NotificationCentre.PostNotification(null, "FightStart");

            // PreLoadSomeFx lives on the singleton, so the warm-up below runs once per app
            // session, on the first Init.
            if (!PreLoadSomeFx)
            {
                PreLoadSomeFx = true;
                PreRunSomeFx();
            }
        }

        /// <summary>
        /// 预生成几个常见的数值飘浮特效
        /// </summary>
        private void PreRunSomeFx()
        {
            // Creates one burst effect and one floating text that goes back to the pool when its
            // 0.6 s tween completes, and runs the skill tips test animation, so these objects
            // exist before combat first asks for them.
            FxMgr.CreatFx("hero003_boom",new Vector3(0,10,0));
            GameObject beginFightText = PoolManager.Instance.Spawn("HudFightText");
            beginFightText.transform.position = new Vector3(0, 12, 0);
            LeanTween.move(beginFightText,new Vector3(0, 13, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
            {
                PoolManager.Instance.UnSpawn(beginFightText);
            });
            FightViewMgr.Instance.View.FightSkillTipsView.DoTestAni();
        }
        
        /// <summary>
        /// 初始化战斗场景--根据关卡配置表里的数据
        /// </summary>
        public void InitScene()
        {
            // The scene race comes from GameGloble, except in adventure mode where the adventure
            // view's current fight race replaces it. The music clip name is built from it: race X
            // plays "Battle-X".
            var race = GameGloble.CurFightScene;
            //阵容模式--设置当前场景国家
            switch (GameGloble.CurGameMode)
            {
                case GameMode.Adventrue:
                    race = AdventureViewMgr.Instance.CurFightRaceScene;
                    break;
            }
        
            AudioController.PlayMusic($"Battle-{race}");
            U3dFightMgr.Instance.ObjScene.SetActive(true);
            FightViewMgr.Instance.ShowBtn(true);
        }
        
        
        /// <summary>
        /// 初始化玩家英雄
        /// </summary>
        public void InitPlayerTeam()
        {
            // Living and dead player lists are emptied, together with the view-side death list
            // that OnHeroDie fills.
            TeamPlayers.Clear();
            TeamPlayersDie.Clear();
            U3dFightMgr.Instance.TeamPlayersDeath.Clear();
            
            //选择的战斗英雄 储存在定点信息中 进入战斗再取出
            List<HeroData> datas = MapSelectViewMgr.Instance.StoreFightHeros;
            // Debug fights replace the stored selection, but in adventure mode the switch below
            // overwrites datas again with the adventure heroes.
            if (GameGloble.DebugFight)
            {
                datas = GameGloble.GetDebugPlayerHeros();
            }
            

            switch (GameGloble.CurGameMode)
            {
                //获取格子上的角色 主线和斗技场 都会用到这个方法        
                case GameMode.Normal:
                    FightViewMgr.Instance.View.RoleSliderCanvasGroup.alpha = 0;
                    break;
                case GameMode.Pvp:
                    FightViewMgr.Instance.View.RoleSliderCanvasGroup.alpha = 0;
                    break;
                case GameMode.Adventrue:
                    // Adventure mode fights with the adventure heroes that are not marked IsDead.
                    // It also puts the adventure role's own figure on player view slot 4 at blank
                    // (2, 0), which SelectEmptyBlank treats as the magic book button.
                    datas = AdventureViewMgr.Instance.CurAdRole.AdventureHeros.Where(p => !p.IsDead).Select(p => p.Data).ToList();
                    
                    //进度冒险模式--创建并设置主角
                    var adRole = AdventureViewMgr.Instance.CurAdRole;
                    var fightRole = U3dFightMgr.Instance.TeamPlayers[4];
                    var guidId = adRole.Config.GuidId;
                    // The prefab is loaded by the role's GuidId and must exist with a HeroRelation
                    // component, because its Spine data replaces the slot's skeleton.
                    var heroRelation = Resources.Load<GameObject>("HeroRelation/" + guidId).GetComponent<HeroRelation>();
                    fightRole.SkeletonAnimation.skeletonDataAsset = heroRelation.SkeletonDataAsset;
                    fightRole.SkeletonAnimation.Initialize(true);
                    fightRole.gameObject.SetActive(true);
                    var blank = U3dFightMgr.Instance.GetBlank(new Vector2(2, 0));
                    fightRole.transform.position = blank.transform.position;
                    fightRole.SkeletonAnimation.state.SetAnimation(0, "Idle", true);
                    FightViewMgr.Instance.View.RoleSliderCanvasGroup.alpha = 1;

                    // The fight mana slider is bound to the role data and set from its current and
                    // maximum mana.
                    var adRoleData = adRole.AdRoleData;
                    adRoleData.SliderRoleMpInFight = FightViewMgr.Instance.View.SliderMp;
                    adRoleData.SliderRoleMpInFight.maxValue = adRoleData.MaxMp;
                    adRoleData.SliderRoleMpInFight.value = adRoleData.Mp;

                    // Wraps the role view and the adventure role for this fight. StartFight and
                    // each adventure player round start call into it.
                    CurFightRoleMgr=new FightRoleMgr(fightRole,adRole);
                    break;
            }
            
            
            // Hero i uses view slot i and HUD slot i of U3dFightMgr, so the number of heroes must
            // not exceed those slot arrays.
            for (var i = 0; i < datas.Count; i++)
            {
                //配置表中的英雄种类会再次创建一个HeroDefine
                var data = datas[i];
                //在冒险模式中老的记录在背包内没有继续附带数量 默认设置为1
                if (data.Count == 0)
                {
                    data.Count = 1;
                }
                
                var config = new HeroDefine(data);

                // Heroes whose recruit state is Temporary fight at the top level among the role's
                // heroes. Heroes missing from the role's list keep the level in their data.
                var heroMainData = GameGloble.Role.Hero.Find(p => p.GuidId == data.GuidId);
                if(heroMainData != null)
                {
                    if(heroMainData.GetRecruitState() == RecruitType.Temporary)
                    {
                        config.Data.Lv = GameGloble.Role.GetTopLvInHero();
                    }
                }
                
                    
                var heroTarget = U3dFightMgr.Instance.TeamPlayers[i];
                ResMgr.Intance.SetSprite(heroTarget.ImageDiZuo, "dizuo2blue");
                // The Spine data is swapped only when a HeroRelation prefab exists for the
                // ImageId; otherwise the view keeps the skeleton it already had.
                var relation = Resources.Load<GameObject>("HeroRelation/" + data.ImageId);
                if (relation != null)
                {
                    var heroRelation = relation.GetComponent<HeroRelation>();
                    heroTarget.SkeletonAnimation.skeletonDataAsset = heroRelation.SkeletonDataAsset;
                    heroTarget.SkeletonAnimation.Initialize(true);
                }
                
                heroTarget.SetFaceTo(Direction.右);
                heroTarget.gameObject.SetActive(true);
                //顶部血量显示
                var hudBlood = U3dFightMgr.Instance.PlayerHeroHuds[i];
                hudBlood.Clear();
                hudBlood.FollowTarget = heroTarget.transform;
                hudBlood.gameObject.SetActive(true);


                // The manager pairs the hero data with its pooled view. All fields set below act
                // on this fight's copy of the state.
                var heroMgr = new FightHeroMgr(data, heroTarget);

                
                // Only 车-type heroes and the one image id get the ghost sprite for their raw
                // image.
                if(data.Character == Character.车 || data.ImageId=="hero043")
                    heroTarget.SpriteGhost.InitHero($"rawImage_{data.ImageId}");
                //平时战斗状态
                heroMgr.State = HeroState.FlashWait;
                
                //战斗没死
                heroMgr.U3DHero.IsDead = false;
                //玩家的英雄
                heroMgr.FightHeroData.IsPlayer = true;
                //玩家的GUID
                heroMgr.FightHeroData.GuidId = "Player" + i;
                // StartCount and Count both start at the data count. Count drops as units are
                // lost, and GetFightScore charges for StartCount minus Count.
                heroMgr.FightHeroData.StartCount = data.Count;
                heroMgr.FightHeroData.Count = data.Count;
                //弓箭手或者魔法师需要射箭行动动画
                heroMgr.FightHeroData.NeedShootArrow =
                    FightConst.NeedShootArrowHero.Contains(heroMgr.FightHeroData.Config.ImageId);

                heroMgr.FightHeroHud = hudBlood;
                hudBlood.Refresh(data.Count);
                // The HUD's HP slider, HP text, damage text and count text are bound to the fight
                // data, so later changes show without explicit refreshes.
                heroMgr.FightHeroData.BindData(BaseProType.Speed,null,hudBlood.SliderHp);
                heroMgr.FightHeroData.BindHpShow(hudBlood.DesHp);
                heroMgr.FightHeroData.BindDamage(hudBlood.DesDamage);
                heroMgr.FightHeroData.BindCount(hudBlood.DesCount);
                // Worked example: BaseHp 100, StartCount 3 and EquipHp 50 give Maxhp 350, and Hp
                // starts full at 350.
                heroMgr.FightHeroData.Maxhp = heroMgr.FightHeroData.BaseHp * heroMgr.FightHeroData.StartCount + heroMgr.FightHeroData.EquipHp;        
                heroMgr.FightHeroData.Hp = heroMgr.FightHeroData.Maxhp;

                // Seat candidates come from the local formation. With a user-defined formation
                // outside adventure mode, the saved seat for slot i is put at the front of the
                // list given to SetPos.
                var myZhenxing = GameGloble.LoacalTeamMode;
                var mySeats = FightConst.GetMyPosSeat(heroMgr.FightHeroData, myZhenxing);
                
                var userDefinedZhenXing = FightHelp.GetUserDefinedZhenXing();
                if (GameGloble.LoacalTeamMode == ZhenXing.自定义阵型 && GameGloble.CurGameMode != GameMode.Adventrue)
                {
                    var nextPos = userDefinedZhenXing[i];
                    mySeats.Insert(0,nextPos);
                }
                
                heroMgr.SetPos(mySeats);
                // The hero joins its team, AllHeros, the AI registry and the view map. A view
                // already in MapHeroMgrs would make Add throw.
                TeamPlayers.Add(heroMgr);
                AllHeros.Add(heroMgr);
                
                FightAiMgr.Instance.RegisterAiAction(heroMgr);
                MapHeroMgrs.Add(heroTarget,heroMgr);
                
                // In adventure mode the saved adventure state overrides the counts and HP after
                // the generic setup above.
                if (GameGloble.CurGameMode == GameMode.Adventrue)
                {
                    FightRoleTitleAction.Instance.EnterFightGetHeroExAdPro(heroMgr);
                    
                    // Each fighting HeroData must be the same object as one adventure entry's
                    // Data. That holds here because datas was built from those entries in the
                    // switch above.
                    var index = AdventureViewMgr.Instance.CurAdRole.AdventureHeros.FirstOrDefault(p => p.Data == data);
                    heroMgr.FightHeroData.StartCount = index.StartCount;
                    heroMgr.FightHeroData.Count = index.Count;
                    hudBlood.Refresh(index.Count);

                    //进度冒险模式载入之前的血量
                    var hpDic = AdventureViewMgr.Instance.CurAdRole.AdRoleData.StoreHerosHp;
                    // StoreHerosHp must contain this GuidId, since the dictionary indexer throws
                    // when the key is absent.
                    var storehp = hpDic[data.GuidId];
                    // In adventure mode, Maxhp leaves out EquipHp: Config.Hp 100 with StartCount 3
                    // gives 300. Hp takes the stored value, so a hero can start the fight damaged.
                    heroMgr.FightHeroData.Maxhp = heroMgr.FightHeroData.Config.Hp * heroMgr.FightHeroData.StartCount;
                    heroMgr.FightHeroData.Hp = storehp;
                }
            }
        }
        
        
        /// <summary>
        /// 初始化敌方的英雄
        /// </summary>
        public void InitEnemyTeam()
        {
            // Living and dead enemy lists, the extra monster queue and the view-side death list
            // are emptied.
            TeamEnemys.Clear();
            TeamEnemysDie.Clear();
            CurStageMoreMonsters.Clear();
            U3dFightMgr.Instance.TeamEnemysDeath.Clear();
            
            // Six slots, one per enemy view. They are filled only in adventure mode, from the
            // surviving members of a small-monster group.
            List<HeroData> monsters = new List<HeroData>();
            int[] hps = new int[6];
            int[] counts = new int[6];
            // The stage config comes from FightHelp in every mode, and adventure mode replaces it
            // below.
            CurStageDefine = FightHelp.GetStageConfig();
            List<Vector2> seats = new List<Vector2>();
            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    monsters = FightHelp.GetStageMonster(CurStageDefine);
                    if (GameGloble.DebugFight)
                    {
                        monsters = GameGloble.GetDebugEnemyHeros();
                    }
                    seats = GetCurStageMonsterSeat(CurStageDefine);
                    break;
                case GameMode.Pvp:
                    // For PVP the opponent's heroes are used. Arena seats are taken only when at
                    // least one hero has a nonzero ArenaFightPos, and each saved seat is mirrored
                    // to the enemy side with SeatToEnemy.
                    monsters = FightHelp.GetPvpHeros(ArenaViewMgr.Instance.CurOpponent);
                    //表示他有设置阵型
                    if (!monsters.All(p=>p.ArenaFightPos==0))
                    {
                        foreach (var monster in monsters)
                        {
                            var oldSeat = new Vector2(monster.ArenaPosX,monster.ArenaPosY);
                            var seatToEnemy = FightConst.SeatToEnemy(oldSeat);
                            seats.Add(seatToEnemy);
                            
                            Debug.LogError($"玩家有设置位置:原来位置{oldSeat}  转换位置:{seatToEnemy}");
                        }
                    }
                    break;
                case GameMode.Adventrue:
                    CurStageDefine = AdventureViewMgr.Instance.CurFightStageDefine;
                    if (AdventureViewMgr.Instance.CurMonsterMgr is {} curMonsterMgr)
                    {
                        //小怪类型没有boss 读取小怪数据 赋予关卡的怪
                        if (curMonsterMgr.MonsterType == MonsterType.普通 || curMonsterMgr.MonsterType == MonsterType.精英)
                        {
                            var temps = new[] {"", "", "", "", "", ""};
                            // i starts at -1 and, after the loop, holds the index of the last
                            // filled slot, or -1 when no monster lives. The group can have at most
                            // six living members because the arrays have six slots.
                            var i = -1;
                            foreach (var monsterData in curMonsterMgr.MonsterDatas)
                            {
                                if (!monsterData.IsDead)
                                {
                                    i++;
                                    hps[i] = monsterData.Hp;
                                    counts[i] = monsterData.Count;
                                    temps[i] = monsterData.SourceName;
                                }
                            }
                            
                            // With six living monsters the sixth one is placed first, so the saved
                            // hp and count follow the same order.
                            if (i == 5)
                            {
                                hps = new[] {hps[5], hps[0], hps[1], hps[2], hps[3], hps[4]};
                                counts = new[] {counts[5], counts[0], counts[1], counts[2], counts[3], counts[4]};
                            }
                            
                            // The names are written back rotated. With six survivors A to F the
                            // stage order becomes F, A, B, C, D, E. With fewer survivors temps[5]
                            // stays empty, so monster0 is empty.
                            CurStageDefine.monster0 = temps[5];
                            CurStageDefine.monster1 = temps[0];
                            CurStageDefine.monster2 = temps[1];
                            CurStageDefine.monster3 = temps[2];
                            CurStageDefine.monster4 = temps[3];
                            CurStageDefine.monster5 = temps[4];
                        }
                    }
                    monsters = FightHelp.GetStageMonster(CurStageDefine);
                    seats = GetCurStageMonsterSeat(CurStageDefine);
                    break;
            }

            // The stage Mode serves as the AI mode and as the enemy formation index. Values above
            // 2, and every PVP fight, fall back to formation 0; for example, Mode value 3 uses
            // formation 0.
            CurAiMode = CurStageDefine.Mode;
            var ziZhenxing = (int)CurStageDefine.Mode;
            if (ziZhenxing > 2 || GameGloble.CurGameMode==GameMode.Pvp)
            {
                ziZhenxing = 0;
            }
            
            //配置表第一个怪是否是个寄生型boss
            var haveBoss = false;
            // A non-empty first monster entry marks a boss, checked only outside PVP. The flag
            // goes to enemy 0 below.
            if (GameGloble.CurGameMode != GameMode.Pvp)
            {
                haveBoss = !string.IsNullOrEmpty(CurStageDefine.Monsters[0]);
            }
            
            // Up to six enemies get views. Monsters at index 6 and above wait in
            // CurStageMoreMonsters until DoNewMonsterAppear brings them in.
            for (var index = 0; index < monsters.Count; index++)
            {
                var monster = monsters[index];
                //多出来的怪没位置先不创建
                if (index > 5)
                {
                    CurStageMoreMonsters.Add(monster);
                }
                else
                {
                    var heroTarget = U3dFightMgr.Instance.TeamEnemys[index];
                    ResMgr.Intance.SetSprite(heroTarget.ImageDiZuo, "dizuo2red");
                    
                    var hudBlood = U3dFightMgr.Instance.EnemyHeroHuds[index];

                    var heroMgr = InitMonsterMgr(monster, heroTarget, hudBlood, index);
                    
                    //判断表格是否要显示boss出现说话
                    if (haveBoss && index == 0)
                    {
                        heroMgr.FightHeroData.Config.Data.SetBoss = true;
                    }
                    
                    // The default enemy seats come from the formation and are mirrored to the
                    // enemy side.
                    var heroSeats = FightConst.GetMyPosSeat(heroMgr.FightHeroData, (ZhenXing)ziZhenxing);
                    heroSeats = FightConst.SeatToEnemy(heroSeats);

                    // Configured seats apply only when there is one for each monster. With eight
                    // monsters and six stage seats, none is used and the formation decides every
                    // position. An accepted seat must pass CheckEnemySeat, and it then goes to the
                    // front of the list.
                    if (seats.Count >= monsters.Count)
                    {
                        var insertSeat = seats[index];
                        if (FightHelp.CheckEnemySeat(insertSeat))
                        {
                            heroSeats.Insert(0, insertSeat);
                        }
                    }
                    
                    heroMgr.SetPos(heroSeats);


                    TeamEnemys.Add(heroMgr);
                    FightAiMgr.Instance.RegisterAiAction(heroMgr);
                    AllHeros.Add(heroMgr);
                    MapHeroMgrs.Add(heroTarget, heroMgr);
                    
                    //应用之前的血条信息
                    var monsterMgr = AdventureViewMgr.Instance.CurMonsterMgr;
                    if (GameGloble.CurGameMode == GameMode.Adventrue && monsterMgr!=null)
                    {
                        if (monsterMgr.MonsterType == MonsterType.普通 || monsterMgr.MonsterType == MonsterType.精英)
                        {
                            monster.Count = counts[index];
                            var hp = hps[index];
                            heroMgr.FightHeroData.Hp = hp;
                            hudBlood.Refresh(monster.Count);  
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the six x,y pairs from the stage config in slot order 0 to 5. Each PosMonster
        /// array needs at least two entries.
        /// </summary>
        private List<Vector2> GetCurStageMonsterSeat(StageDefine stage)
        {
            var dic = new List<Vector2>();
            var seat0 = new Vector2(stage.PosMonster0[0],stage.PosMonster0[1]);
            var seat1 = new Vector2(stage.PosMonster1[0],stage.PosMonster1[1]);
            var seat2 = new Vector2(stage.PosMonster2[0],stage.PosMonster2[1]);
            var seat3 = new Vector2(stage.PosMonster3[0],stage.PosMonster3[1]);
            var seat4 = new Vector2(stage.PosMonster4[0],stage.PosMonster4[1]);
            var seat5 = new Vector2(stage.PosMonster5[0],stage.PosMonster5[1]);
                    
            dic.Add(seat0);
            dic.Add(seat1);
            dic.Add(seat2);
            dic.Add(seat3);
            dic.Add(seat4);
            dic.Add(seat5);

            return dic;
        }
 
        
        /// <summary>
        /// Builds one enemy manager on the given view and HUD. InitEnemyTeam calls it for the first
        /// six monsters, and AppearMoreMonster calls it to turn a dead slot into a new monster.
        /// index sets the GuidId "Enemy{index}" and FightHeroData.Index.
        /// </summary>
        public  FightHeroMgr InitMonsterMgr(HeroData data, FightHero heroTarget, FightHeroHud hudBlood, int index)
		{
			var config = new HeroDefine(data);
			
			var relation = Resources.Load<GameObject>("HeroRelation/"+data.ImageId);

			if (relation != null)
			{
				var heroRelation = relation.GetComponent<HeroRelation>();	
				heroTarget.SkeletonAnimation.skeletonDataAsset = heroRelation.SkeletonDataAsset;
				
				// Small monsters (ExName 小怪) choose a skin by rarity: N gives "a", R gives "b", SR
				// gives "c", and any other rarity keeps "a". Other heroes get an empty skin name.
				// Initialize(true) then rebuilds the skeleton with that skin.
				if (config.ExName == "小怪")
				{
					var newName = "a";
					switch (config.Rare)
					{
						case Rare.N:
							newName = "a";
							break;
						case Rare.R:
							newName = "b";
							break;
						case Rare.SR:
							newName = "c";
							break;
					}
					heroTarget.SkeletonAnimation.initialSkinName = newName;
				}
				else
				{
					heroTarget.SkeletonAnimation.initialSkinName = "";
				}
				
				heroTarget.SkeletonAnimation.Initialize(true);

			}
			
			heroTarget.SetFaceTo(Direction.左);
			
			heroTarget.gameObject.SetActive(true);
			// The Idle loop is set even when no HeroRelation prefab was found, and then plays on
			// the view's existing skeleton.
			heroTarget.SkeletonAnimation.AnimationState.SetAnimation(0, "Idle", true);
			
			hudBlood.Clear();
			hudBlood.FollowTarget = heroTarget.transform;
			hudBlood.gameObject.SetActive(true);
			var heroMgr = new FightHeroMgr(data, heroTarget);
			
			// The ghost sprite is set up only for heroes that are not small monsters, and only
			// when the Character and id test passes.
			if(data.Character == Character.车 || data.GuidId =="hero043")
			{
				if (config.ExName != "小怪")
				{
					heroTarget.SpriteGhost.InitHero($"rawImage_{data.ImageId}");
				}
			}
			
			
			heroMgr.FightHeroData.IsPlayer = false;
			heroMgr.U3DHero.IsDead = false;
			heroMgr.FightHeroData.GuidId = "Enemy" +index;
			heroMgr.FightHeroData.Index = index;
			
			heroMgr.FightHeroData.StartCount = data.Count;
			heroMgr.FightHeroData.Count = data.Count;
			heroMgr.FightHeroData.NeedShootArrow = FightConst.NeedShootArrowHero.Contains(heroMgr.FightHeroData.Config.ImageId);

            // Monster bosses take the one shared boss marker, reparented under this view, so only
            // the boss built last shows it. Other enemies show the count label instead.
            if (data.IsMonsterBoss)
            {
	            heroMgr.FightHeroData.IsMonsterBoss = true;
	            var obj = U3dFightMgr.Instance.ObjBossTips;
	            obj.transform.SetParent(heroTarget.transform);
	            obj.transform.localPosition = Vector3.zero;
	            obj.gameObject.SetActiveWhenNeeded(true);
            }
            else
            {
	            hudBlood.DesCount.gameObject.SetActiveWhenNeeded(true);
            }
            
			heroMgr.FightHeroHud = hudBlood;
			hudBlood.Refresh(data.Count);
			heroMgr.FightHeroData.BindData(BaseProType.Speed, null, hudBlood.SliderHp);
			heroMgr.FightHeroData.BindCount(hudBlood.DesCount);
			heroMgr.FightHeroData.BindHpShow(hudBlood.DesHp);
			heroMgr.FightHeroData.BindDamage(hudBlood.DesDamage);
			// Maxhp is scaled by StartCount: a Maxhp of 80 with StartCount 5 becomes 400, and Hp
			// starts full. The base here is the manager's own Maxhp, not BaseHp plus equipment as
			// for players.
			heroMgr.FightHeroData.Maxhp = heroMgr.FightHeroData.Maxhp * heroMgr.FightHeroData.StartCount;        
			heroMgr.FightHeroData.Hp = heroMgr.FightHeroData.Maxhp;
			
			return heroMgr;
		}

        /// <summary>
        /// 玩家英雄 和 敌方英雄都会进入初始化 填充技能方法
        /// </summary>
        public void InitFightSkill()
        {
	        // For every hero on both sides, four sources add skill callbacks, and then each
	        // trigger list is sorted with the highest Priority first.
	        foreach (var fightHero in AllHeros)
	        {
		        FightTalentMgr.Instance.GetSkill(fightHero);
		        FightSkillAction.Instance.GetSkill(fightHero);
		        FightSkillAction.Instance.GetCommonSkill(fightHero);
		        FightChessSkillAction.Instance.GetSkill(fightHero);

		        // OrderByDescending is a stable sort, so callbacks with equal Priority keep the
		        // order in which the four sources above added them.
		        fightHero.SkillFuncsOnFightStart = fightHero.SkillFuncsOnFightStart.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnSelfDie = fightHero.SkillFuncsOnSelfDie.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnSelfWillDie = fightHero.SkillFuncsOnSelfWillDie.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnHitEnemyAfter = fightHero.SkillFuncsOnHitEnemyAfter.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnWillHitEnemy = fightHero.SkillFuncsOnWillHitEnemy.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnHitEnemyBefore = fightHero.SkillFuncsOnHitEnemyBefore.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnBuffHurtBefore = fightHero.SkillFuncsOnBuffHurtBefore.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnSelfHurtBefore = fightHero.SkillFuncsOnSelfHurtBefore.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnSelfHurtAfter = fightHero.SkillFuncsOnSelfHurtAfter.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnEnemyDie = fightHero.SkillFuncsOnEnemyDie.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnKillEnemy = fightHero.SkillFuncsOnKillEnemy.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnPartnerDie = fightHero.SkillFuncsOnPartnerDie.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnEndRound = fightHero.SkillFuncsOnEndRound.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnStartRound = fightHero.SkillFuncsOnStartRound.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnSunStart = fightHero.SkillFuncsOnSunStart.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnSunEnd = fightHero.SkillFuncsOnSunEnd.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnNightStart = fightHero.SkillFuncsOnNightStart.OrderByDescending(p => p.Priority).ToList();
		        fightHero.SkillFuncsOnNightEnd = fightHero.SkillFuncsOnNightEnd.OrderByDescending(p => p.Priority).ToList();
	        }
        }
        
        /// <summary>
        /// 设置阶段 双方总速度快的先攻 速度相同时我方先攻 速度对比显示在UI
        /// </summary>
        private bool GetPhase()
        {
	        // Example: player speeds 10 and 12 total 22 against an enemy total of 22. The tie goes
	        // to the player, and the text lists the player side first.
	        var playerSpd = 0;
	        
	        foreach (var playerHero in TeamPlayers)
	        {
		        playerSpd += playerHero.FightHeroData.Spd;
	        }
	        
	        var enemySpd = 0;
	        foreach (var playerHero in TeamEnemys)
	        {
		        enemySpd += playerHero.FightHeroData.Spd;
	        }
	        
	        if (playerSpd >= enemySpd)
	        {
		        FightViewMgr.Instance.View.DesSpdVs.text = $"我方速度:{playerSpd} > 敌方速度:{enemySpd}";
	        }
	        else
	        {
		        FightViewMgr.Instance.View.DesSpdVs.text = $"敌方速度:{enemySpd} > 我方速度:{playerSpd}";
	        }

	        return playerSpd >= enemySpd;
        }
        
        /// <summary>
        /// 开始战斗
        /// </summary>
        public void StartFight()
		{
			CurIsPlayerPhase = GetPhase();
			// Fights start by day, except in adventure mode where the map's current night flag is
			// used.
			CurIsNight = false;
			
			switch (GameGloble.CurGameMode)
			{
				case GameMode.Adventrue:
					CurIsNight = AdventureViewMgr.Instance.AdMapInfo.CurIsNight;
					CurFightRoleMgr.OnFightStart();
					break;
			}
			
			foreach (var hero in AllHeros)
			{
				hero.OnFightStart();
			}
			
			// Starts the 3 s tint of the background sprites towards the night colour or back to
			// white.
			DoDayNightEffect(CurIsNight);
			
			// Sun and moon are parented to slot 0 to take its position, then moved back under the
			// slots' parent. SetParent keeps world position by default, so they stay on that spot
			// but no longer follow slot 0. ChangeDayNight repeats this reset on every sixth round
			// end.
			var viewCurPos = FightViewMgr.Instance.View.DayNightPosObjs[0];
			
			FightViewMgr.Instance.View.ObjSun.transform.SetParent(viewCurPos);
			FightViewMgr.Instance.View.ObjMoon.transform.SetParent(viewCurPos);

			FightViewMgr.Instance.View.ObjMoon.transform.localPosition = Vector3.zero;
			FightViewMgr.Instance.View.ObjSun.transform.localPosition = Vector3.zero;
			
			FightViewMgr.Instance.View.ObjSun.transform.SetParent(viewCurPos.parent);
			FightViewMgr.Instance.View.ObjMoon.transform.SetParent(viewCurPos.parent);
			
			// The starting time of day runs the night or sun start hooks of every hero once; later
			// switches come from ChangeDayNight.
			if (CurIsNight)
			{
				FightViewMgr.Instance.View.ObjMoon.SetActive(true);
				FightViewMgr.Instance.View.ObjSun.SetActive(false);
				
				foreach (var hero in AllHeros)
				{
					hero.OnNightStart();
				}
			}
			else
			{
				FightViewMgr.Instance.View.ObjSun.SetActive(true);
				FightViewMgr.Instance.View.ObjMoon.SetActive(false);
				
				foreach (var hero in AllHeros)
				{
					hero.OnSunStart();
				}
			}

			switch (GameGloble.CurGameMode)
			{
				case GameMode.Normal:
					//新手引导存储去创建战斗 直接设置为我方阶段 不做敌人的阶段了
					if (GameGloble.Role.CurBossId == "tutorialMan")
					{
						// Tutorial fights skip the phase animation and RoundStart. The teams and
						// phase are set directly, and LimitControl keeps the false set by
						// ClearFightData, so the player can act at once.
						actionTeam =TeamPlayers.ToList();
						waitTeam = TeamEnemys.ToList();
						CurIsPlayerPhase = true;
					}
					else
					{
						DoPhaseAni();
					}
					break;
				case GameMode.Pvp:
					DoPhaseAni();
					break;
				case GameMode.Adventrue:
					DoPhaseAni();
					break;
			}
		}
	
        /// <summary>
        /// 播放战斗双方阶段切换特效
        /// </summary>
        private void DoPhaseAni()
		{
			// Locks input, waits 1.6 s, plays the round-start animation for the chosen side, then
			// starts that side's round.
			LimitControl = true;	
			LeanTween.delayedCall(1.6f, () =>
			{
				FightViewMgr.Instance.DoStartRoundAni(CurIsPlayerPhase, () =>
				{
					RoundStart(CurIsPlayerPhase);
				});
			});
		}

		/// <summary>
		/// 获取这次战斗双方父亲等级+儿子等级的总和
		/// </summary>
		/// <returns></returns>
		private int GetFightScore()
		{
			// Returns 0 for the tutorial and for any stage that is not at position
			// MaxBossStageCount - 1 in the config list, so only that stage produces a ranking
			// score.
			var stage = FightHelp.GetStageConfig();
			if (stage.TavernManId == "tutorialMan")
				return 0;

			var stageConfigs = FightHelp.GetStageConfigs();
			var index = stageConfigs.IndexOf(stage);
			if (index != GameGloble.Data.GetGame().MaxBossStageCount - 1)
				return 0;
			
			var enemyScore = 0;
			var playerScore = 0;
			var lastRoleRewardScore = 0;
			var costTurnScore = 0;
			var playHpScale = 0f;
			var playMaxHp = 0f;				
			var curPlayHp = 0f;

			foreach (var heromgr in AllHeros)
			{
				var rare = heromgr.FightHeroData.Config.Rare;
				if (heromgr.FightHeroData.IsPlayer)
				{
					var tempId = heromgr.Data.GuidId;
					// Each player hero must be found in the role's hero list. Heroes whose recruit
					// state is Temporary add nothing to the score, the HP totals or the cost.
					var heroMgr = GameGloble.Role.Hero.Find(p => p.GuidId == tempId);
					if (heroMgr.GetRecruitState() != RecruitType.Temporary)
					{
						playerScore += (int) rare;
						lastRoleRewardScore += 300;
						
						//计算玩家全血量
						playMaxHp += heromgr.FightHeroData.Maxhp;
						//计算玩家最后血量
						curPlayHp += heromgr.FightHeroData.Hp;
						
						// Each equipped rune adds 50 times its rarity value to the reward score.
						if (heromgr.Data.Rune1!=null)
						{
							var rune1 = new RuneDefine(heromgr.Data.Rune1);
							lastRoleRewardScore += (int)rune1.Rare * 50;
						}
						
						if (heromgr.Data.Rune2!=null)
						{
							var rune2 = new RuneDefine(heromgr.Data.Rune2);
							lastRoleRewardScore += (int) rune2.Rare * 50;
						}
						
						//计算玩家消耗的章数
						var useCount = (heromgr.FightHeroData.StartCount - heromgr.FightHeroData.Count);
						var turnScore = 20;
						switch (rare)
						{
							case Rare.N:
								turnScore = 20;
								break;
							case Rare.R:
								turnScore = 40;
								break;
							case Rare.SR:
								turnScore = 60;
								break;
							case Rare.SSR:
								turnScore = 100;
								break;
							case Rare.ER: 
								turnScore = 200;
								break;
							case Rare.BR: 
								turnScore = 300;
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}
						
						costTurnScore += (turnScore * useCount);
					}
				}
				else
				{
					enemyScore += (int) rare;
				}
			}

			// Only an enemy rarity lead counts: each point adds 300, and a negative difference is
			// clamped to 0.
			var starScore = enemyScore - playerScore;
			starScore = Mathf.Max(0, starScore);
			var euqationStarScore = starScore * 300;
			
			lastRoleRewardScore += euqationStarScore;

			// Worked example: two heroes without runes give 600, an enemy rarity lead of 1 adds
			// 300 for 900, half the HP left gives 450, and a cost of 80 leaves 370. A result of 0
			// or less becomes 1.
			playHpScale = curPlayHp / playMaxHp;
			var playLastHpScore = (int)(lastRoleRewardScore * playHpScale);

			playLastHpScore -= costTurnScore;
			if (playLastHpScore <= 0)
			{
				playLastHpScore = 1;
			}
			
			return playLastHpScore;
		}

        
        /// <summary>
        /// A failed battle-end request ends the fight as a loss, unless a result already shows, so
        /// the player can leave the field.
        /// </summary>
        private void LoseAfterFailedEnd(string error)
        {
	        Debug.LogError(error);
	        if (GameLost || GameWin)
	        {
		        return;
	        }

	        GameLost = true;
	        LeanTween.delayedCall(FightWinViewMgr.Instance.View.gameObject, 0.4f, FightLost);
	        GameMgr.NotificationCentre.PostNotification(null, "FightEnd");
        }

        //战斗结束时给定胜负的值
        public void FightEnd(bool win)
        {
        		// FightIsEnd stops RoundEnd at once, even while GameWin and GameLost wait for a
        		// server reply.
        		FightIsEnd = true;
		        _stageScore = 0;
		        var allPlayers = new List<FightHeroMgr>();

		        // Both living and dead player managers are reported.
		        allPlayers.AddRange(TeamPlayers);
		        allPlayers.AddRange(TeamPlayersDie);

		        switch (GameGloble.CurGameMode)
		        {
			        case GameMode.Normal:
			        {
				        var battleEntities = new List<BattleEntity>();
				        var stageConfig = FightHelp.GetStageConfig();
				        if (win)
				        {
					        FightWinViewMgr.Instance.RefreshWinInfoCur();
					        
					        _stageScore = GetFightScore();
				        }
				        
				        //剩余英雄
				        
				        var getCount = true; 
				        // Remaining counts are reported only after a win over a boss that is not
				        // yet finished. Otherwise each hero reports the count in its HeroData
				        // instead of its fight count.
				        if (!win || GameGloble.Role.GetFinishBoss(GameGloble.Role.CurBossId))
					        getCount = false;

				        foreach (var item in allPlayers)
				        {
					        BattleEntity temp = new BattleEntity();
					        temp.HeroId = item.Data._id;
					        temp.BattleCount = getCount ? item.FightHeroData.Count : item.Data.Count;
					        battleEntities.Add(temp);
				        }

				        var id = stageConfig.GuidId;

				        //记录单关卡的分数
				        if (_stageScore > 0)
				        {
					        // Only a positive score is stored locally, together with the time and
					        // the fighting heroes. GetFightScore returns either 0 or at least 1.
					        BossRankData myScore = new BossRankData();
							myScore.Score = _stageScore;
					        myScore.Time = DateTime.UtcNow;
					        var myHeros = new List<HeroData>();
					        foreach (var fightHeroMgr in allPlayers)
					        {
						        myHeros.Add(fightHeroMgr.Data);
					        }
					        myScore.Heros = myHeros;
					        FightHelp.StoreMyBossRankScore(myScore, id);
				        }

				        //图鉴表加保存图鉴编号和章图片编号
				        BattleEndRequest request = new BattleEndRequest
				        {
					        BattleGuid = GameGloble.BattleGuid, 
					        Win = win, 
					        StageGuid = id, 
					        RemainEntities = battleEntities, 
					        Score = _stageScore,
				        };

				        // On success, the GameWin or GameLost guard stops a second result screen,
				        // and the result view opens after 0.4 s on a tween tied to that view's
				        // object. On failure LoseAfterFailedEnd runs, which shows a loss even
				        // after a win.
				        NetMgr.BattleEndCmd.Send(request, repsone =>
				        {
					        if (win)
					        {
						        if (GameWin)
						        {
							        return;
						        }

						        GameWin = true;
						        LeanTween.delayedCall(FightWinViewMgr.Instance.View.gameObject, 0.4f, FightWin);
						        // The "FightWin" notification is posted only in normal mode; every
						        // mode posts "FightEnd".
						        GameMgr.NotificationCentre.PostNotification(null, "FightWin");
					        }
					        else
					        {
						        if (GameLost)
						        {
							        return;
						        }

						        GameLost = true;
						        LeanTween.delayedCall(FightWinViewMgr.Instance.View.gameObject, 0.4f, FightLost);
					        }

					        GameMgr.NotificationCentre.PostNotification(null, "FightEnd");
				        }, respone => LoseAfterFailedEnd($"战斗结算BattleEndCmd接口报错:{respone.Msg}"));
			        }
				        break;
			        case GameMode.Pvp:
			        {
				        FightWinViewMgr.Instance.RefreshWinInfoCur();
				        var opponent = ArenaViewMgr.Instance.CurOpponent;
				        var arenaBattleEndRequest = new ArenaBattleEndRequest()
					        {TargetOpponentGuid = opponent.UserGuid, Result = win};
				        // Same reply handling as normal mode, without the score, remaining counts
				        // or FightWin notification.
				        NetMgr.ArenaBattleEndCmd.Send(arenaBattleEndRequest, repsone =>
				        {
					        if (win)
					        {
						        if (GameWin)
						        {
							        return;
						        }

						        GameWin = true;
						        LeanTween.delayedCall(FightWinViewMgr.Instance.View.gameObject, 0.4f, FightWin);
					        }
					        else
					        {
						        if (GameLost)
						        {
							        return;
						        }

						        GameLost = true;
						        LeanTween.delayedCall(FightWinViewMgr.Instance.View.gameObject, 0.4f, FightLost);
					        }

					        GameMgr.NotificationCentre.PostNotification(null, "FightEnd");
				        }, respone => LoseAfterFailedEnd($"竞技场结算ArenaBattleEndCmd接口报错:{respone.Msg}"));
			        }
				        break;
			        case GameMode.Adventrue:

				        //保存HP信息和位置信息
				        AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();

				        AudioController.StopMusic();
				        if (win)
				        {
					        GameWin = true;
					        GameLost = false;
				        }
				        else
				        {
					        GameWin = false;
					        GameLost = true;
				        }

				        // Timeline: 1.5 s after FightEnd the screen fades in for 0.8 s, and its
				        // callback reopens the adventure scene, clears fight data and writes HP
				        // back. A second 1.4 s delay, started at that same moment, fades out and
				        // fires the adventure win or fail event about 2.9 s after FightEnd.
				        LeanTween.delayedCall(1.5f, () =>
				        {
					        ScreenFadeMgr.Instance.FadeIn(0.8f, () =>
					        {
						        //相同英雄信息
						        var storeRoleInfos = AdventureViewMgr.Instance.CurAdRole.AdventureHeros;
						        var bgGrid = U3dFightMgr.Instance.ObjFightSceneBg;
						        bgGrid.transform.localScale = Vector3.one * 0.62f;
						        bgGrid.transform.localPosition = new Vector3(0, 0);
						        bgGrid.SetActiveWhenNeeded(false);
						        AdventureSceneMgr.Instance.InitAdvantureGame();
						        AdventureScene.Instance.InitAdvantureGame();
						        AdventureViewMgr.Instance.Open();
						        AdventureViewMgr.Instance.RefreshRoleInfo(false);
						        AdventureViewMgr.Instance.IsInAdventure = true;
						        U3dFightMgr.Instance.ObjScene.SetActive(false);
						        ReSetDayNightEffect();

						        // ClearFightData runs before the HP write-back. allPlayers is a
						        // separate list captured earlier, so the managers in it can still
						        // be read.
						        ClearFightData();

						        //储存英雄信息
						        var storeDic = AdventureViewMgr.Instance.CurAdRole.AdRoleData.StoreHerosHp; 

						        // Each player manager writes its fight HP to the matching
						        // adventure hero and to the stored HP dictionary; a hero with no
						        // match or no stored key is skipped.
						        foreach (var hero in allPlayers)
						        {
							        var adHero = storeRoleInfos.FirstOrDefault(p => p.Data.GuidId == hero.Data.GuidId);
							        if (adHero != null)
							        {
								        adHero.Hp = hero.FightHeroData.Hp;
							        }

							        if (storeDic.ContainsKey(hero.Data.GuidId))
							        {
								        storeDic[hero.Data.GuidId] = hero.FightHeroData.Hp;
							        }
						        }
						        
					        });

					        LeanTween.delayedCall(1.4f, () =>
					        {
						        ScreenFadeMgr.Instance.FadeOut(0.8f, () =>
						        {
							        // Adventure heroes flagged IsDead are moved to the Dead state
							        // before the win or fail event fires.
							        foreach (var role in AdventureViewMgr.Instance.CurAdRole.AdventureHeros)
							        {
								        if (role.IsDead)
								        {
									        if (role.State != HeroState.Dead)
									        {
										        role.State = HeroState.Dead;
									        }
								        }
							        }
							        
							        if (win)
							        {
								        if (AdventureViewMgr.Instance.CurMonsterMgr != null)
								        {
									        AdventureViewMgr.Instance.CurMonsterMgr.OnDie();
								        }
								        AdventureViewMgr.Instance.FinishFightWinEvent?.Invoke();
							        }
							        else
							        {
								        AdventureViewMgr.Instance.FinishFightFailEvent?.Invoke();
							        }
						        });
					        });
				        });

				        break;
		        }

		        //玩家已经完成了这场战斗无法操作英雄
		        LimitControl = true;
		        // These steps run right after the mode switch, before any server reply or delayed
		        // callback, so input is locked and the fight view closes at once.
		        FightViewMgr.Instance.Clear();
		        FightViewMgr.Instance.Close();
		        FxMgr.UnSpwanSomeFx();
        }

        /// <summary>
        /// 战胜出结算界面
        /// </summary>
        public void FightWin()
        {
	        // Every hero view is hidden together with its selection, attack and move-range markers
	        // before the win panel opens.
	        foreach (var fightHero in AllHeros)
	        {
		        fightHero.U3DHero.gameObject.SetActiveWhenNeeded(false);
		        fightHero.ShowSelectTip(false);
		        fightHero.ShowCanAttackTips(false);
		        fightHero.ShowMoveRange(false, true);
	        }
	        
	        FightWinViewMgr.Instance.DoWinInfoAni();
	        FightWinViewMgr.Instance.Open();
	        AudioController.StopMusic();
	        AudioController.Play("fight_win");
        }
    
        /// <summary>
        /// 战败结算界面
        /// </summary>
        public void FightLost()
        {
	        // Same hiding as FightWin, followed by the loss sound, loss info and loss panel.
	        foreach (var fightHero in AllHeros)
	        {
		        fightHero.U3DHero.gameObject.SetActiveWhenNeeded(false);
		        fightHero.ShowSelectTip(false);
		        fightHero.ShowCanAttackTips(false);
		        fightHero.ShowMoveRange(false, true);
	        }
	        
	        AudioController.StopMusic();
	        AudioController.Play("fight_faile");
	        FightWinViewMgr.Instance.RefreshLostInfo();
	        FightWinViewMgr.Instance.DoLostInfoAni();
	        FightWinViewMgr.Instance.Open();
        }

      
        //通知某个英雄已经挂了
        public void OnHeroDie(FightHeroMgr mgr)
        {
	        var isPlayer = mgr.FightHeroData.IsPlayer;
	        LastDieHeroMgr = mgr;
	        
	        if (isPlayer)
	        {
		        // The manager moves to the dead list, its view goes on U3dFightMgr's death list,
		        // and each living player hero is told about the death. An empty living list ends
		        // the fight as a loss.
		        TeamPlayers.Remove(mgr);
		        TeamPlayersDie.Add(mgr);
		        
		        U3dFightMgr.Instance.TeamPlayersDeath.Add(mgr.U3DHero);

		        foreach (var otherHero in TeamPlayers)
		        {
			        otherHero.OnPeopleDie(mgr);
		        }
        
		        if (TeamPlayers.Count == 0)
		        {
			        FightEnd(false);
		        }
	        }
	        else
	        {
		        TeamEnemys.Remove(mgr);
		        TeamEnemysDie.Add(mgr);

		        U3dFightMgr.Instance.TeamEnemysDeath.Add(mgr.U3DHero);
		        
		        foreach (var otherHero in TeamPlayers)
		        {
			        otherHero.OnPeopleDie(mgr);
		        }
        
		        // Wiping out the enemy team wins even while CurStageMoreMonsters still holds
		        // monsters, because those appear only at an enemy round start.
		        if (TeamEnemys.Count == 0)
		        {
			        FightEnd(true);
		        }
	        }
        }
        
        //公共的英雄回合结束方法
        public void OnHeroEndRound(FightHeroMgr mgr)
        {
	        if (CurHeroMgr == mgr)
		        CurHeroMgr = null;

	        FightViewMgr.Instance.HideHeroInfo();
	        
	        //每次回合结束之后都可以释放一次魔法大AI的功能
	        FightAiMgr.Instance.DoAiAction();
	        
	        var isPlayer = mgr.FightHeroData.IsPlayer;

	        var needNextStage = false;

	        if (isPlayer)
	        {
		        // The phase ends once every living hero on the acting side has IsEndRound. On the
		        // player side an unfinished phase shows the flash tips again.
		        if (TeamPlayers.Where(p => !p.FightHeroData.IsDead).All(p => p.FightHeroData.IsEndRound))
		        {
			        needNextStage = true;
		        }
		        else
		        {
			        ShowFlashTip(true);
		        }
	        }
	        else
	        {
		        if (TeamEnemys.Where(p => !p.FightHeroData.IsDead).All(p => p.FightHeroData.IsEndRound))
		        {
			        needNextStage = true;
		        }
	        }
	       
	        if (!needNextStage)
	        {
		        return;
	        }
	        
	        //有攻击方法预读期的情况 进入战斗触发的预读期 --否则就直接战术结束 不会进入预读期
	        actionTeam = actionTeam.Where(p => !p.FightHeroData.IsDead).ToList();
	        
	        //设置剩下所有没死可以技能期的英雄的状态为预备技能
	        foreach (var heroMgr in actionTeam)
	        {
		        heroMgr.State = HeroState.WaitUseMagic;
		        heroMgr.FightHeroData.HasUseMagic = false;//重置魔法
		        heroMgr.WaitHeroUseMagicInEndRound();
	        }

	        //大招开始 如果都没技能可放的 那么双方直接就结束回合 马上进入下一回合 如果两方都有技能放出了魔法
	        if (actionTeam.Where(p => p.CheckCanDoMagic()).ToList().Count == 0)
	        {
		        RoundEnd();
	        }
	        else
	        {
		        DoMagiceInEndRound();
	        }
        }
        
        public void ReSetDayNightEffect()
        {
	        // Sets every sprite under the current map scene back to white, undoing
	        // DoDayNightEffect.
	        var lvBg = MapSelectViewMgr.Instance.CurScene;
	        var srs = lvBg.GetComponentsInChildren<SpriteRenderer>();

	        foreach (var sr in srs)
	        {
		        sr.color = Color.white;
	        }
        }
        
        private void DoDayNightEffect(bool isNight)
        {
	        // Shows every day/night slot marker again.
	        foreach (var posObj in FightViewMgr.Instance.View.DayNightPosObjs)
	        {
		        posObj.gameObject.SetActiveWhenNeeded(true);
	        }

	        var targetColor = Color.white;
	        // The night colour is picked from NightColorsScene by the CurFightScene value; day
	        // uses white.
	        if (isNight)
	        {
		        var stage = GameGloble.CurFightScene;
		        targetColor = U3dFightMgr.Instance.NightColorsScene[(int) stage];
	        }

	        var time = 3.0f;
	        
	        var lvBg = MapSelectViewMgr.Instance.CurScene;
	        var srs = lvBg.GetComponentsInChildren<SpriteRenderer>();

	        foreach (var sr in srs)
	        {
		        var originColor = sr.color;
		        // Each tween belongs to lvBg and starts from that sprite's own current colour, so
		        // every sprite fades separately over 3 s.
		        LeanTween.value(lvBg,  (v) =>
		        {
			        sr.color = v;
		        }, originColor, targetColor, time);
	        }
        }
        
        private void ChangeDayNight()
        {
	        foreach (var posObj in FightViewMgr.Instance.View.DayNightPosObjs)
	        {
		        posObj.gameObject.SetActiveWhenNeeded(true);
	        }
	        
	        // RoundEnd increments CountEndRound before this runs. Example: round ends 1 to 5 hide
	        // slots 1 to 5 and move the icon 40 units right each time, and round end 6 (then 12
	        // and so on) resets the icon to slot 0, hides slot 0 and flips day and night.
	        // DayNightPosObjs needs at least six entries.
	        if (CountEndRound % 6 == 0)
	        {
		        //只有倒数第二个亮的时候才会变化
		        var viewCurPos = FightViewMgr.Instance.View.DayNightPosObjs[0];
		        FightViewMgr.Instance.View.ObjSun.transform.SetParent(viewCurPos);
		        FightViewMgr.Instance.View.ObjMoon.transform.SetParent(viewCurPos);
		        FightViewMgr.Instance.View.ObjMoon.transform.localPosition = Vector3.zero;
		        FightViewMgr.Instance.View.ObjSun.transform.localPosition = Vector3.zero;
		        FightViewMgr.Instance.View.ObjSun.transform.SetParent(viewCurPos.parent);
		        FightViewMgr.Instance.View.ObjMoon.transform.SetParent(viewCurPos.parent);
		        
		        viewCurPos.gameObject.SetActiveWhenNeeded(false);
				// After the flip, only heroes that are not dead get the night or sun start hook.
				CurIsNight = !CurIsNight;

						
		        if (CurIsNight)
		        {
			        AudioController.Play("到晚上");
			        FightViewMgr.Instance.View.ObjMoon.SetActive(true);
			        FightViewMgr.Instance.View.ObjSun.SetActive(false);
			        
			        foreach (var hero in AllHeros)
			        {
				        if (!hero.FightHeroData.IsDead)
					        hero.OnNightStart();
			        }
		        }
		        else
		        {
			        AudioController.Play("到白天");
			        FightViewMgr.Instance.View.ObjSun.SetActive(true);
			        FightViewMgr.Instance.View.ObjMoon.SetActive(false);
			        foreach (var hero in AllHeros)
			        {
				        if (!hero.FightHeroData.IsDead)
					        hero.OnSunStart();
			        }
		        }

		        DoDayNightEffect(CurIsNight);
	        }
	        else
	        {
		        var index = CountEndRound % 6;
		        FightViewMgr.Instance.View.DayNightPosObjs[index].gameObject.SetActiveWhenNeeded(false);
		        
		        var moveObj = CurIsNight ? FightViewMgr.Instance.View.ObjMoon : FightViewMgr.Instance.View.ObjSun;
		        moveObj.transform.localPosition += new Vector3(40, 0, 0);
	        }
        }
        
        private void CheckAiChange()
        {
	        // From the tenth round end on, the AI mode is switched to 完全进攻 for the rest of the
	        // fight.
	        if (CountEndRound >= 10)
	        {
		        CurAiMode = AiMode.完全进攻;
	        }
        }

        /// <summary>
        /// 自动战斗
        /// </summary>
        public bool GoAutoFight()
        {
	        // Toggles auto play. Turned on while input is open, it drops the player selections and
	        // runs the AI at once; otherwise the next player-phase EndRecoverAndMagic starts the
	        // AI. Returns the new state.
	        AutoFight = !AutoFight;
	        if (AutoFight && !LimitControl)
	        {
		        foreach (var mgr in TeamPlayers)
		        {
			        mgr.OnDeselect();
		        }
		        FightAiMgr.Instance.DoAiAction();
	        }
	        return AutoFight;
        }

        public void CloseAutoFight()
        {
	        AutoFight = false;
        }

        public void ShowFlashTip(bool b)
        {
	        // Shows or hides the flash tips on every living player hero.
	        foreach (var mgr in TeamPlayers)
	        {
		        if (b)
		        {
			        mgr.ShowFlashTips();
		        }
		        else
		        {
			        mgr.CloseFlashTips();
		        }
	        }
        }
        

        

		/// <summary>
		/// 进入战斗的结束回合 战斗没结束时 大招没放完自然会进入这个方法
		/// </summary>
		public void RoundEnd()
		{
			//战斗已经结束时不再进入下一回合
			if (GameLost || GameWin || FightIsEnd)
			{
				return;
			}
			
			// Counted first, so CheckAiChange and ChangeDayNight read the new count.
			CountEndRound++;
			//阻止直接进入下一回合
			LimitControl = true;
			
			if (CountEndRound > 0)
			{
				((Component) FightViewMgr.Instance.View.DesSpdVs).gameObject.SetActiveWhenNeeded(false);
			}
			
			// Hides the action buttons until EndRecoverAndMagic shows them in the next player
			// phase.
			FightViewMgr.Instance.ShowBtn(false);
			
			CheckAiChange();
			
			// The current selection is dropped before the turn passes to the other side.
			CurHeroMgr?.OnDeselect();
			//等待所有英雄大招播放结束
			LeanTween.delayedCall(0.4f, () =>
			{
				// After 0.4 s the round-start animation plays for the other side; day and night
				// advance before RoundStart flips CurIsPlayerPhase.
				FightViewMgr.Instance.DoStartRoundAni(!CurIsPlayerPhase, () =>
				{
					ChangeDayNight();
					RoundStart(!CurIsPlayerPhase);
				});
			});
		}



		/// <summary>
		/// 进入下一个回合 isplayer表示为下一回合为玩家 
		/// </summary>
		/// <param name="isPlayer"></param>
		public void RoundStart(bool isPlayer)
		{
			if (isPlayer)
			{
				// Round-start hooks run before the phase flag changes.
				foreach (var action in OnPlayerRoundStart)
				{
					action?.Invoke();
				}
				
				CurIsPlayerPhase = true;
				GameMgr.NotificationCentre.PostNotification(null, "FightOnPlayerRoundStart");
				//玩家阶段 所有死了的我方英雄也会开始他们的回合
				for (var index = TeamPlayersDie.Count - 1; index >= 0; index--)
				{
					// Walking backward lets a call remove its own entry from TeamPlayersDie
					// without skipping the others.
					TeamPlayersDie[index].StartMyRoundWhileDead();
				}
				
				// The teams are copied, so later deaths change TeamPlayers but not this round's
				// actionTeam.
				actionTeam = TeamPlayers.ToList();
				waitTeam = TeamEnemys.ToList();
				
				// DoRoundResetInfo reads actionTeam and waitTeam, so both must be set first.
				DoRoundResetInfo();
				
				//魔法阵指示更新
				if (GameGloble.CurGameMode == GameMode.Adventrue)
				{
					// In adventure mode the role's magic runs first, and the hero magic chain
					// starts from its completion callback.
					CurFightRoleMgr.DoMagic(()=>
					{
						DoMagicRecover();
					});
				}
				else
				{
					DoMagicRecover();
					
				}
			}
			else
			{
				foreach (var action in OnEnemyRoundStart)
				{
					action?.Invoke();
				}

				CurIsPlayerPhase = false;
				GameMgr.NotificationCentre.PostNotification(null, "FightOnEnemyRoundStart");
				for (var index = TeamEnemysDie.Count - 1; index >= 0; index--)
				{
					TeamEnemysDie[index].StartMyRoundWhileDead();
				}
				
				// Extra monsters appear before the enemy list is copied, so new monsters act this
				// round and are reset with their team.
				DoNewMonsterAppear(() =>
				{
					waitTeam = TeamPlayers.ToList();
					actionTeam = TeamEnemys.ToList();
				
					DoRoundResetInfo();
					DoMagicRecover();
				});
			}
		}

		private void DoRoundResetInfo()
		{
			for (var index = waitTeam.Count - 1; index >= 0; index--)
			{
				waitTeam[index].WaitEnemyRound();
			}

			// Every hero not in the Dead state, on either side, is readied for the round and has
			// its animation state reset.
			foreach (var hero in AllHeros)
			{
				if (hero.State != HeroState.Dead)
				{
					hero.ReadyStartRound();
					hero.U3DHero.FighterAni.ResetState();
				}
			}

			// Acting heroes start in state 八卦 with HasUseMagic cleared. DoMagicRecover later moves
			// them to 散魔 once no one can cast.
			foreach (var hero in actionTeam)
			{
				hero.State = HeroState.八卦;
				hero.FightHeroData.HasUseMagic = false;
			}
		}

		private void EndRecoverAndMagic()
		{
			// Last step of a round start: each acting hero begins its turn with its magic flag
			// cleared.
			for (var index = actionTeam.Count - 1; index >= 0; index--)
			{
				var hero = actionTeam[index];
					
				//重置魔法开关
				hero.FightHeroData.HasUseMagic = false;	
				hero.StartMyRound();
			}
			
			//所有回合流程都走完了重

			if (CurIsPlayerPhase)
			{
				// The player phase opens input and buttons, and runs the AI only when auto play is
				// on. The enemy phase always hands control to the AI.
				LimitControl = false;
				FightViewMgr.Instance.ShowBtn(true);
                if (AutoFight)
				{
					FightAiMgr.Instance.DoAiAction();
				}
			}
			else
			{
				FightAiMgr.Instance.DoAiAction();
			}

			GameMgr.NotificationCentre.PostNotification(null, "FightEveryRoundStart");
		}
		
		public void DoMagicRecover()
		{
			// First step of the round-start magic chain. It casts for only the first eligible hero
			// and does not loop, so the chain moves on only when this method is called again. When
			// no one can cast, all acting heroes switch to 散魔 and the damage step follows.
			var canDoMagicHeros = actionTeam.Where(p => p.CheckCanDoMagic()).ToList();
			
			if (canDoMagicHeros.Count == 0)
			{
				foreach (var hero in actionTeam)
				{
					hero.State = HeroState.散魔;
					hero.FightHeroData.HasUseMagic = false;
				}
				
				DoMagicDamage();
			}
			else
			{
				canDoMagicHeros[0].DoMagic();
			}
		}
		
		public void DoMagicDamage()
		{
			// Second step: it casts for the first eligible hero, and when none is left the round
			// start finishes in EndRecoverAndMagic.
			var canDoMagicHeros = actionTeam.Where(p => p.CheckCanDoMagic()).ToList();
			
			if (canDoMagicHeros.Count == 0)
			{
				EndRecoverAndMagic();
				return;
			}
			
			canDoMagicHeros[0].DoMagic();
		}
		
		public void DoMagiceInEndRound()
		{
			// End-of-round counterpart of the same pattern: when no one is left to cast, the round
			// ends.
			var canDoMagicHeros = actionTeam.Where(p => p.CheckCanDoMagic()).ToList();
			
			if (canDoMagicHeros.Count == 0)
			{
				RoundEnd();
				return;
			}
			
			canDoMagicHeros[0].DoMagic();
		}

		/// <summary>
		/// 副本关卡在敌方回合开始生成新小怪
		/// </summary>
		public void DoNewMonsterAppear(Action finish)
		{
			// Nothing appears unless there are both extra monsters and dead enemy slots. Example:
			// 3 extra and 2 dead give 2 appearances, and one monster keeps waiting.
			if (CurStageMoreMonsters.Count == 0 || TeamEnemysDie.Count == 0)
			{
				finish?.Invoke();
				return;
			}

			var appearCount = Mathf.Min(CurStageMoreMonsters.Count, TeamEnemysDie.Count);
			// The coroutine runs on the fight view object, and finish is called after the last
			// monster appears.
			GameMgr.CoroutineMgr.Run(FightViewMgr.Instance.View.gameObject, AppearMoreMonster(appearCount,finish));
		}

		private IEnumerator AppearMoreMonster(int count,Action finish)
		{
			// Walking backward means removing position i from TeamEnemysDie and
			// CurStageMoreMonsters leaves the lower positions unchanged for the next passes.
			for (var i = count - 1; i >= 0; i--)
			{
				var appearHero = TeamEnemysDie[i];
				var seats = FightConst.SeatMonsterAppear;
				appearHero.SetPos(seats);
						
				appearHero.U3DHero.transform.localScale = Vector3.one * 0.4f;
				appearHero.U3DHero.transform.DOScale(Vector3.one, 0.4f);
						
				FxMgr.CreatFx("Fx_怪物出现", appearHero.U3DHero.transform.position);
				AudioController.Play("怪物出现");
				//变身为新怪物
				var newIndex = appearHero.FightHeroData.Index + i + 1;
				var monster = CurStageMoreMonsters[i];
				
				// The dead slot's view and HUD are reused. The old manager stays in AllHeros, and
				// the view map is pointed at the new one.
				var newHero = InitMonsterMgr(monster, appearHero.U3DHero, appearHero.FightHeroHud, newIndex);
				newHero.ShowMagicTip(false);
				AllHeros.Add(newHero);
						
				if (MapHeroMgrs.ContainsKey(appearHero.U3DHero))
				{
					MapHeroMgrs[appearHero.U3DHero] = newHero;
				}
				else
				{
					MapHeroMgrs.Add(appearHero.U3DHero, newHero);
				}
						
				CurStageMoreMonsters.Remove(monster);
				TeamEnemys.Add(newHero);
				TeamEnemysDie.Remove(appearHero);
						
				FightAiMgr.Instance.RegisterAiAction(newHero);
						
				// One second passes between appearances.
				yield return new WaitForSeconds(1);
			}
			
			finish?.Invoke();
		}
		
		/// <summary>
		/// 选择空格子方法
		/// </summary>
		/// <param name="obj">点击的格子</param>
		public void OnSelectBlank(FightBlank obj)
		{
			//不是玩家阶段不能操作
			if (!CurIsPlayerPhase)
			{
				return;
			}
			
			if (LimitControl)
			{
				return;
			}
			
			FightViewMgr.Instance.HideAttackStatePanel();
			
			// The tapped blank is stored in CurBlank, which the select, move and release handlers
			// below read.
			CurBlank = obj;
			CurBlank.ShowTapEffect();
			
			//选择格子上有东西的情况 设置成玩家英雄
			if (CurBlank.CurHero!=null)
			{
				
				var heroMgr = GetMapHeroMgr(CurBlank.CurHero);
				
				//判断玩家选择的英雄是不是玩家的
				var isPlayer = heroMgr.FightHeroData.IsPlayer;
				
				// A hero that has ended its round, on either side, can only be inspected.
				if (heroMgr.FightHeroData.IsEndRound)
				{
					SelectDisActivateHero(heroMgr);
					ActionSelectBlank?.Invoke(_curBlank);
					return;
				}

				//选择了一个格子上有英雄 英雄不是玩家的 当之前的英雄是存在的 并且之前的是玩家英雄 还没回合结束 并且没攻击过等其他情况下--才算选择攻击目标 剩下的情况为选择了其他玩家的英雄
                if (!isPlayer)
				{
					// Clicking an enemy attacks only when the current selection is a player hero
					// that has not ended its round; otherwise it just shows the enemy's info.
					if (CurHeroMgr != null)
					{
						var isCurPlayer = CurHeroMgr.FightHeroData.IsPlayer;
						var curIsEndRound = CurHeroMgr.FightHeroData.IsEndRound;					
						
						//魔法攻击也是这个方法
						if (isCurPlayer && !curIsEndRound)
						{
							 SelectEnemyToAttack(heroMgr);
						}
						else
						{
							SelectDisActivateHero(heroMgr);
						}
					}
					else
					{
						SelectDisActivateHero(heroMgr);
					}
					
					// ActionSelectBlank, set by SelectMagicTargets, is called after every handled
					// click, so a magic target pick sees the same blank.
					ActionSelectBlank?.Invoke(_curBlank);

					return;
				}
					
				//选择的玩家英雄
				SelectMyActivateHero(heroMgr);
			}
			else
			{
				SelectEmptyBlank();
			}

			ActionSelectBlank?.Invoke(_curBlank);
		}

		/// <summary>
		/// 格子带有拖拽方法时 按下上一个格子按钮会先执行到这里
		/// </summary>
		private void OnSelectUpBlank(FightBlank obj)
		{
			// Release of a press. The drag signal is hidden even when input is locked.
			if (!CurIsPlayerPhase)
			{
				return;
			}
			
			DragControl.Instance.ImageSignal.gameObject.SetActiveWhenNeeded(false);
			
			//限制按钮
			if (LimitControl)
			{
				return;
			}
			
			//没有托拽过任何东西
			if (CurHeroMgr == null)
			{
				return;
			}
			
			if (CurBlank == null)
			{
				return;
			}
			
			//不是玩家的
			if (!CurHeroMgr.FightHeroData.IsPlayer)
			{
				return;
			}
			
			//英雄回合结束了
			if (CurHeroMgr.FightHeroData.IsEndRound)
			{
				return;
			}

			// HeroCanMove is cleared before the Draged check, so a plain click without a drag also
			// clears it; SelectNewActivateHero sets it.
			CurBlank.HeroCanMove = false;

			if (!Draged)
			{
				return;
			}

			// Draged is set by OnStartDragBlank and used up here, once per drag.
			Draged = false;
			
			CurHeroMgr.OnDeselect();
			ShowFlashTip(false);
			
			//执行英雄攻击方法
			if (CurHeroMgr.MyCurAttackTarget!=null)
			{
				AudioController.Play("select_toattack");
				// Attack move target: the last blank of the drawn path, or the hero's own blank
				// when there is no path, so it attacks from where it stands.
				FightBlank moveBlank = CurHeroMgr.MyFightBlank;
				if (DragControl.Instance.PathBlanks.Count > 0)
				{
					moveBlank = DragControl.Instance.PathBlanks[DragControl.Instance.PathBlanks.Count - 1];
				}

				//计算车攻击方法时需要跳转一个移动格子 车是自己旁边的最后一个格子 对齐了敌方
				if (CurHeroMgr.FightHeroData.Character == Character.车)
				{
					// 车 heroes use the blank under the drag pointer, but stay on their own blank
					// when GetBlankDicVal between the two returns 1.
					moveBlank = DragControl.Instance.CurBlank;
					if (FightHelp.GetBlankDicVal(moveBlank, CurHeroMgr.MyFightBlank) == 1)
					{
						moveBlank = CurHeroMgr.MyFightBlank;
					}
				}
				
				CurHeroMgr.DropMove(moveBlank);
			}
			else
			{
				//取消对话框
				FightViewMgr.Instance.HideHeroInfo();

				// With no target, a drawn path moves the hero to the pointer blank. No path sends
				// it back, clears the selection and shows the tips again afterwards.
				if (DragControl.Instance.PathBlanks.Count > 0)
				{
					AudioController.Play("drop_hero");
					var moveBlank = DragControl.Instance.CurBlank;
					CurHeroMgr.DropMove(moveBlank);
				}
				else
				{
					DragControl.Instance.Clear();
					AudioController.Play("unselect_fighthero");
					CurHeroMgr.HeroMoveBack(()=>
					{
						ShowFlashTip(true);
					});
					CurHeroMgr = null;
				}
			}
			
			// The drag state is reset after every release that gets this far.
			DragControl.Instance.DragTarget = null;
			DragControl.Instance.Clear(true);
		}
		
		private void OnDeSelectBlank(FightBlank obj)
		{
		
		}
		
		private void OnDoubleClickBlank(FightBlank obj)
		{
			if (!CurIsPlayerPhase)
			{
				return;
			}
			
			if (LimitControl)
			{
				return;
			}
			
			CurBlank = obj;

			var heroMgr = GetMapHeroMgr(CurBlank.CurHero);

			if (CurBlank.CurHero==null)
			{
				return;
			}
			
			//不是玩家的
			if (!heroMgr.FightHeroData.IsPlayer)
			{
				return;
			}
			
			//已经结束回合的不会进这里
			if (heroMgr.FightHeroData.IsEndRound)
			{
				return;
			}

			// A double click moves an active player hero onto the blank it already stands on and
			// hides its markers.
			heroMgr.DoMove(heroMgr.MyFightBlank);
			
			heroMgr.ShowSelectTip(false);
			heroMgr.ShowCanAttackTips(false);
			heroMgr.ShowMoveRange(false, true);
		}
		
		private void OnStartDragBlank(FightBlank obj)
		{
			//限制按钮
			if (LimitControl)
			{
				return;
			}
			
			//如果选择的是自己托拽的格子 才可以托拽英雄
			if (CurHeroMgr == null)
			{
				return;
			}
			
			//点击到空白 取消--不会出现
			if (CurBlank == null)
			{
				return;
			}
			
			//不是选择了玩家的英雄 不能托拽敌人英雄
			if (!CurHeroMgr.FightHeroData.IsPlayer)
			{
				return;
			}
			
			//结束回合不能托拽 结束回合不会显示选择Animation
			if (CurHeroMgr.FightHeroData.IsEndRound)
			{
				return;
			}
			
			// Drag start anchors the drag signal at the hero's blank. OnSelectUpBlank uses up
			// Draged on release.
			DragControl.Instance.SetHostPos(CurHeroMgr.MyFightBlank.transform.position);
			CurHeroMgr.ShowSelectTip(false);
			
			Draged = true;
		}
		
		/// <summary>
		/// 从托拽战斗根结点开始 拖到其他标记格子时进这里计算路径
		/// </summary>
		/// <param name="targetBlank">托拽拖拽到的格子 可能为红色或蓝色 为null的情况就是没拖拽到合适的格子 会回到自己的位置显示任意移动</param>
		private void OnDragSignalToBlank(FightBlank targetBlank)
		{
			//限制按钮
			if (LimitControl)
			{
				return;
			}
			
			//如果选择的是自己托拽的格子 才可以托拽英雄
			if (CurHeroMgr == null)
			{
				return;
			}
			
			// Path updates are handled only while the drag is running.
			if (!DragControl.Instance.IsRun)
			{
				return;
			}

			//没有拖拽到格子
			if (targetBlank == null)
			{
				DragControl.Instance.ClearPath();
				return;
			}

			// The attack target is cleared on each move of the signal, so a release over an
			// invalid blank falls to the move branch.
			CurHeroMgr.MyCurAttackTarget = null;
			
			
			//是否是可移动范围
			bool walkRange = CurHeroMgr.TempWalkRangeBlanks.Contains(targetBlank);
			//是否是可攻击的范围
			bool attackRange = CurHeroMgr.TempEnemyCanBeAttack.ContainsKey(targetBlank);
		    var mapHeroCharacterType = CurHeroMgr.FightHeroData.Character;
			
			//其他可移动
			if (walkRange)
			{
				// The move range is checked first, so a blank in both ranges counts as a move.
				AudioController.Play("move_toblank");
				DragControl.Instance.SetState(DragSignalState.Move);
				DragControl.Instance.TipSelect.transform.position = targetBlank.transform.position;
				DragControl.Instance.TipSelect.gameObject.SetActive(true);
				
				// The shortest path is drawn, with the second argument false for 马 heroes and true
				// for the rest.
				var path = FightHelp.GetShortestPath(CurHeroMgr, targetBlank);
				var isMa = CurHeroMgr.FightHeroData.Character == Character.马;
				DragControl.Instance.UpdatePath(path, !isMa);
			}
			//敌方可攻击位置
			else if (attackRange)
			{
				AudioController.Play("move_toblank");
				
				// The enemy on the blank becomes the attack target that OnSelectUpBlank acts on.
				var targetHeroMgr = GetMapHeroMgr(targetBlank.CurHero);
				CurHeroMgr.MyCurAttackTarget = targetHeroMgr;
				//优先移动 移动范围有浪费时才等于攻击 没有移动时直接可以攻击
				if (!DragControl.Instance.HavePath())
				{
					// A path is drawn only if none exists yet; an existing move path stays, and
					// the attack comes from its end. TempEnemyCanBeAttack maps an enemy blank to
					// the blank to stand on, while 马 and 车 paths go to the enemy blank itself.
					DragControl.Instance.SetState(DragSignalState.Attack);
					var enemyNeedBlank = CurHeroMgr.TempEnemyCanBeAttack[targetBlank];
					
					//马和车类型英雄修正
					if (mapHeroCharacterType == Character.马|| mapHeroCharacterType == Character.车)
					{
						enemyNeedBlank = targetBlank;
					}

					var path = FightHelp.GetShortestPath(CurHeroMgr, enemyNeedBlank);
					var isMa = CurHeroMgr.FightHeroData.Character == Character.马;
					DragControl.Instance.UpdatePath(path, !isMa);
				}
				
				FightViewMgr.Instance.HideHeroInfo();
			}
			else
			{
				DragControl.Instance.SetState(DragSignalState.Cancel);
				DragControl.Instance.ClearPath();
			}
		}

		
		/// <summary>
		/// SelectHeroMgur 选择的玩家英雄
		/// CurHeroMgr 之前的英雄 没有为空
		/// 取消选中 一个选中一个已选中 选中一个新的
		/// </summary>
		/// <param name="selectHeroMgr"></param>
		private void SelectMyActivateHero(FightHeroMgr selectHeroMgr)
		{
			// Three cases: no selection selects the hero, selecting the same hero cancels, and any
			// other hero switches the selection.
			FightHeroMgr selectPlayerHeroMgr = selectHeroMgr;
	     	//位置上有从未选择过的玩家英雄 选择这个英雄
			if (CurHeroMgr == null)
			{
				SelectNewActivateHero(selectHeroMgr);
				return;
			}
			
			//位置玩家英雄选择过 选中了它自己 就取消
			if (CurHeroMgr != null && CurHeroMgr == selectPlayerHeroMgr)
			{
				CancelSelect(selectHeroMgr);

				return;
			}
			
			//选择了另外一个新的英雄
			SelectNewActivateHero(selectHeroMgr);

		}

		private void CancelSelect(FightHeroMgr selectHeroMgr)
		{
			// Cancel plays a sound, deselects, clears CurHeroMgr, shows the tips again, and clears
			// the drag state and info panel.
			AudioController.Play("unselect_fighthero");
			CurHeroMgr.OnDeselect();
			CurHeroMgr = null;
			ShowFlashTip(true);
			DragControl.Instance.Clear();
			FightViewMgr.Instance.HideHeroInfo();
		}

		/// <summary>
		/// 选择标记的可激活的玩家英雄
		/// </summary>
		public void SelectNewActivateHero(FightHeroMgr selectHeroMgr)
		{
			if (!CurIsPlayerPhase)
			{
				return;
			}
			
			// If a hero is already selected and the clicked partner can receive magic,
			// DoMagicToPartner is tried first; true means the click was used and the selection
			// stays as it was.
			if (selectHeroMgr.IsCanBeMagic() && CurHeroMgr!=null)
			{
				if (CurHeroMgr.DoMagicToPartner(selectHeroMgr))
				{
					return;
				}
			}

			AudioController.Play("select_fighthero");

			
			CurHeroMgr?.OnDeselect();
			CurHeroMgr = selectHeroMgr;
			
			// OnSelect runs, and then HeroCanMove is set on this blank; OnSelectUpBlank clears it
			// again.
			CurHeroMgr.OnSelect(CurBlank);
			CurBlank.HeroCanMove = true;
			
			//根据英雄 播放选择音效
			var id = CurHeroMgr.FightHeroData.Config.GuidId;
			// A select sound is played per hero config id, named "{id}_select".
			AudioController.Play($"{id}_select");
			
			FightViewMgr.Instance.ShowHeroInfoPlayer(CurHeroMgr);
			ShowFlashTip(false);
			
			// A hero that has ended its round is shown without setting up dragging.
			if (CurHeroMgr.FightHeroData.IsEndRound)
			{
				return;
			}
			
			//防止魔法师 弓箭手 可移动较远-查看时托动马和车会修改路径 所以避开
			var character = selectHeroMgr.FightHeroData.Character;

			// 马 and 车 start the drag without a hero view; other characters pass their view.
			if (character == Character.马|| character == Character.车)
			{
				DragControl.Instance.Init(selectHeroMgr.MyFightBlank, null);
			}
			else
			{
				DragControl.Instance.Init(selectHeroMgr.MyFightBlank, selectHeroMgr.U3DHero);
			}
			
			GameMgr.NotificationCentre.PostNotification(null, "OnSelectActiveHero");
		}
		

		/// <summary>
		/// 选择一个可以勾选信息的玩家英雄
		/// </summary>
		private void SelectDisActivateHero(FightHeroMgr selectHeroMgr)
		{
			if (!CurIsPlayerPhase)
				return;
			
			if (selectHeroMgr.IsCanBeMagic() && CurHeroMgr!=null)
			{
				if (CurHeroMgr.DoMagicToPartner(selectHeroMgr))
				{
					return;
				}
			}
			
			AudioController.Play("tap_floor");
			
			// Picking the same hero again only plays the tap sound.
			if (CurHeroMgr == selectHeroMgr)
			{
				return;
			}
			
			CurHeroMgr?.OnDeselect();
			CurHeroMgr = selectHeroMgr;
			// Selects with false as the second argument, unlike SelectNewActivateHero, and sets up
			// neither dragging nor HeroCanMove.
			CurHeroMgr.OnSelect(CurBlank,false);
			
			FightViewMgr.Instance.ShowHeroInfoPlayer(CurHeroMgr);
		}
		
		private void SelectEnemyToAttack(FightHeroMgr selectHeroMgr)
		{
			AudioController.Play("select_toattack");
			
			FightBlank fightBlank;
			// TryGetValue leaves fightBlank null when no stand blank reaches this enemy, and the
			// click then falls back to showing info.
			CurHeroMgr.TempEnemyCanBeAttack.TryGetValue(selectHeroMgr.MyFightBlank, out fightBlank);
			
			if (fightBlank == null)
			{
				SelectDisActivateHero(selectHeroMgr);
				return;
			}

			// After the attack or move order, the selection and info panel are cleared.
			CurHeroMgr.OnDeselect();
			//我方攻击方法 带移动
			CurHeroMgr.DoAttackOrMove(selectHeroMgr,fightBlank);
			CurHeroMgr = null;
			FightViewMgr.Instance.HideHeroInfo();
		}
		
		
		
		/// <summary>
		/// 之前没有任何玩家选中的英雄时--选择了一个空格子
		/// </summary>
		private void SelectEmptyBlank()
		{
			AudioController.Play("tap_floor");
			
			if (CurHeroMgr!=null)
			{
				var isPlayer = CurHeroMgr.FightHeroData.IsPlayer;
				var isEnd = CurHeroMgr.FightHeroData.IsEndRound;
				
				// For a selected player hero still in its round, the hero moves if CheckCanMove
				// accepts the tapped blank; otherwise the selection is dropped.
				if (isPlayer && !isEnd)
				{
					CurHeroMgr.OnDeselect();

	                if (!CurHeroMgr.CheckCanMove(CurBlank))
					{
						CurHeroMgr = null;
						ShowFlashTip(true);
						DragControl.Instance.Clear();
						FightViewMgr.Instance.HideHeroInfo();
					}
					else
					{
						DragControl.Instance.SetHostPos(CurHeroMgr.MyFightBlank.transform.position);
						CurHeroMgr.DoMove(CurBlank);
				
						ShowFlashTip(false);
						
						CurHeroMgr.ShowSelectTip(false);
						
						var path = CurHeroMgr.FightHeroData.MovePath;
						var isMa = CurHeroMgr.FightHeroData.Character == Character.马;
						var free = CurHeroMgr.FightHeroData.FreeMoveToAnyWhere;
						// The path flag is false for 马 heroes and for heroes with
						// FreeMoveToAnyWhere.
						DragControl.Instance.UpdatePath(path,!(isMa || free));
					}
				}
				else
				{
					CurHeroMgr.OnDeselect();
					CurHeroMgr = null;
					ShowFlashTip(true);
					FightViewMgr.Instance.HideHeroInfo();
				}
			}
			else
			{
				ShowFlashTip(true);
				DragControl.Instance.Clear();
				FightViewMgr.Instance.HideHeroInfo();
			}
			
			// In adventure mode blank (2, 0) holds the role figure placed by InitPlayerTeam.
			// Tapping it opens the magic book and clears the selection, and the Vector2 cast makes
			// the test compare x and y only.
			if (GameGloble.CurGameMode==GameMode.Adventrue  && (Vector2)CurBlank.PosXy == new Vector2(2, 0))
			{
				MagicBookViewMgr.Instance.Open();
				CurHeroMgr?.OnDeselect();
				//进入魔法书界面之前先不选择任何英雄
				CurHeroMgr = null;
			}
			
		}
		
		/// <summary>
		/// Returns null for a null view or a view with no manager in the map.
		/// </summary>
		public FightHeroMgr GetMapHeroMgr(FightHero hero)
		{
			if (hero==null)
				return null;
			
			MapHeroMgrs.TryGetValue(hero, out var heroMgr);
			return heroMgr;
		}
		
		/// <summary>
		/// Reads only the keys of infos and collects the managers standing on those blanks,
		/// skipping empty or unmapped blanks.
		/// </summary>
		public List<FightHeroMgr> GetMapHeroMgrs(Dictionary<FightBlank, FightBlank> infos)
		{
			var mgrs = new List<FightHeroMgr>();
			foreach (var info in infos)
			{
				var hero = info.Key.CurHero;
				if (hero!=null)
				{
					MapHeroMgrs.TryGetValue(hero, out var heroMgr);
					if (heroMgr != null)
					{
						mgrs.Add(heroMgr);
					}
				}			
			}

			return mgrs;
		}

		/// <summary>
		/// Every other manager in AllHeros is notified, with no IsDead test.
		/// </summary>
		public void OnHeroEndMove(FightHeroMgr fightHeroMgr)
		{
			CurMoveEndHero = fightHeroMgr;
			foreach (var heroMgr in AllHeros)
			{
				if(heroMgr != fightHeroMgr)
					heroMgr.OnOtherHeroEndMove(fightHeroMgr);
			}
		}
		
		/// <summary>
		/// 角色魔法阵选择敌人魔法专用
		/// </summary>
		public void SelectMagicTargets(RoleMagicDefine config, Action<List<FightHeroMgr>> targetAction)
		{
			var result = new List<FightHeroMgr>();
			// The team, random and race cases call targetAction at once. OneEnemy, OnePlayer and
			// PlayerUndeadEnemyHum mark their candidates and install a one-shot ActionSelectBlank
			// that OnSelectBlank calls after its own handling. Any click clears it, and a click on
			// an empty blank or a non-candidate drops the magic without calling targetAction.
			switch (config.HitTarget)
			{
				case MagicTarget.TeamEnemy:
					// The team is copied, so deaths during the magic do not change the list handed
					// over.
					result = TeamEnemys.ToList();
					targetAction.Invoke(result);
					break;
				case MagicTarget.TeamPlayer:
					result = TeamPlayers.ToList();
					targetAction.Invoke(result);
					break;
				case MagicTarget.OneEnemy:
					foreach (var hero in TeamEnemys)
					{
						hero.ShowMagicTip(true, 1);
						hero.ShowCanMagicTips(true);
					}
					ActionSelectBlank = blank =>
					{
						foreach (var hero in TeamEnemys)
						{
							hero.ShowMagicTip(false);
							hero.ShowCanMagicTips(false);
						}

						if (blank.CurHero==null)
						{
							ActionSelectBlank = null;
							return;
						}
						
						var selectHero = GetMapHeroMgr(blank.CurHero);

						if (!TeamEnemys.Contains(selectHero))
						{
							ActionSelectBlank = null;
							return;
						}
						
						selectHero.OnDeselect();
						FightViewMgr.Instance.ShowHeroInfoPlayer(null);
						result.Add(selectHero);
						targetAction.Invoke(result);
						ActionSelectBlank = null;
					};
					break;
				
				case MagicTarget.OnePlayer:
					foreach (var hero in TeamPlayers)
					{
						hero.ShowMagicTip(true);
						hero.ShowCanMagicTips(true);
					}
					
					ActionSelectBlank = blank =>
					{
						foreach (var hero in TeamPlayers)
						{
							hero.ShowMagicTip(false);
							hero.ShowCanMagicTips(false);
						}

						if (blank.CurHero==null)
						{
							ActionSelectBlank = null;
							return;
						}
						var selectHero = GetMapHeroMgr(blank.CurHero);
						
						if (!TeamPlayers.Contains(selectHero))
						{
							ActionSelectBlank = null;
							return;
						}
						selectHero.OnDeselect();
						result.Add(selectHero);
						FightViewMgr.Instance.ShowHeroInfoPlayer(null);
						targetAction.Invoke(result);
						ActionSelectBlank = null;
					};
					break;
				case MagicTarget.AllHeros: 
					// Enemies come first, followed by players.
					result = TeamEnemys.ToList();
					result.AddRange(TeamPlayers);
					targetAction.Invoke(result);
					break;
				case MagicTarget.RandomPlayer1:
					// One random living hero is picked from the named team.
					var r_player = GameHelp.Random(TeamPlayers);
					result.Add(r_player);
					targetAction.Invoke(result);
					break;
				case MagicTarget.RandomEnemy1:
					var r_enemy = GameHelp.Random(TeamEnemys);
					result.Add(r_enemy);
					targetAction.Invoke(result);
					break;
				case MagicTarget.RandomPlayer2:
					// Two heroes are drawn from the team through GameHelp.RandomCount.
					var players = GameHelp.RandomCount(TeamPlayers,2,false);
					result.AddRange(players);
					targetAction.Invoke(result);
					break;
				case MagicTarget.RandomEnemy2:
					var enemys = GameHelp.RandomCount(TeamEnemys,2,false);
					result.AddRange(enemys);
					targetAction.Invoke(result);
					break;
				case MagicTarget.AllDemoAndUndead: 
					// Both teams are filtered by race, and each match is added once.
					foreach (var fightHeroMgr in TeamPlayers)
					{
						var fightRace = fightHeroMgr.FightHeroData.Config.MyFightRace;
						if (fightRace.Contains(FightRace.Demon)|| fightRace.Contains(FightRace.UnDead))
						{
							result.Add(fightHeroMgr);
						}
					}
					foreach (var fightHeroMgr in TeamEnemys)
					{
						var fightRace = fightHeroMgr.FightHeroData.Config.MyFightRace;
						if (fightRace.Contains(FightRace.Demon)|| fightRace.Contains(FightRace.UnDead))
						{
							result.Add(fightHeroMgr);
						}
					}
					targetAction.Invoke(result);
					break;
				case MagicTarget.AllHumAndNight: 
					foreach (var fightHeroMgr in TeamPlayers)
					{
						var fightRace = fightHeroMgr.FightHeroData.Config.MyFightRace;
						if (fightRace.Contains(FightRace.Hum)|| fightRace.Contains(FightRace.Night))
						{
							result.Add(fightHeroMgr);
						}
					}
					foreach (var fightHeroMgr in TeamEnemys)
					{
						var fightRace = fightHeroMgr.FightHeroData.Config.MyFightRace;
						if (fightRace.Contains(FightRace.Hum)|| fightRace.Contains(FightRace.Night))
						{
							result.Add(fightHeroMgr);
						}
					}
					targetAction.Invoke(result);
					break;
				case MagicTarget.PlayerUndeadEnemyHum:
                    // Candidates are player heroes of the UnDead or Demon race and enemy heroes of
                    // the Hum or Night race.
                    var tempHeors = new List<FightHeroMgr>();
					foreach (var fightHeroMgr in TeamPlayers)
					{
						var fightRace = fightHeroMgr.FightHeroData.Config.MyFightRace;
						if (fightRace.Contains(FightRace.UnDead)|| fightRace.Contains(FightRace.Demon))
						{
							fightHeroMgr.ShowMagicTip(true);
							fightHeroMgr.ShowCanMagicTips(true);
							tempHeors.Add(fightHeroMgr);
						}
					}
					foreach (var fightHeroMgr in TeamEnemys)
					{
						var fightRace = fightHeroMgr.FightHeroData.Config.MyFightRace;
						if (fightRace.Contains(FightRace.Hum)|| fightRace.Contains(FightRace.Night))
						{
							fightHeroMgr.ShowMagicTip(true);
							fightHeroMgr.ShowCanMagicTips(true);
							tempHeors.Add(fightHeroMgr);
						}
					}
					
					ActionSelectBlank = blank =>
					{
						foreach (var hero in tempHeors)
						{
							hero.ShowMagicTip(false);
							hero.ShowCanMagicTips(false);
						}

						if (blank.CurHero==null)
						{
							ActionSelectBlank = null;
							return;
						}
						
						var selectHero = GetMapHeroMgr(blank.CurHero);

						if (!tempHeors.Contains(selectHero))
						{
							ActionSelectBlank = null;
							return;
						}
						
						selectHero.OnDeselect();
						FightViewMgr.Instance.ShowHeroInfoPlayer(null);
						result.Add(selectHero);
						targetAction.Invoke(result);
						ActionSelectBlank = null;
					};
					
					break;
				default:
					// A target kind not handled above throws.
					throw new ArgumentOutOfRangeException();
			}
		}
    }
}
