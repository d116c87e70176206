/*
 * Runs one adventure stage on a grid. GenerateMap reads the layout from a JSON text asset and
 * builds the scene. InitData then creates managers for NPCs, monsters, props and buildings,
 * restoring their state from PlayerPrefs or rolling and saving new state. Taps step the party one
 * cell, either directly or along a found path. Each finished move or attack counts an action,
 * advances day and night, deducts food, resolves the landed cell, saves progress and handles
 * adjacent enemies or an NPC. Fights run in a separate scene with win and fail callbacks, and
 * winning or losing the stage sends a server request.
 */
using Assets.zScripts;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FoW;
using Game;
using Game.Model;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project.Adventure;
using HotFix_Project.Fight;
using HotFix_Project.Model;
using HotFix_Project.Model.Middle;
using HotFix_Project.Network;
using ILRuntime.LitJson;
using Lean.Touch;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace HotFix_Project.GameViewMgr
{
    public class AdventureViewMgr
    {
        /// <summary>
        /// Set by Init. Each call replaces the shared manager with a new one bound to the given
        /// view. The new constructor assigns, rather than adds, the scene and button callbacks, so
        /// it overwrites the handlers the old instance registered.
        /// </summary>
        public static AdventureViewMgr Instance;
        public AdventureView View;
        public AdMapInfo AdMapInfo;
        public AdFogInfo AdFogInfo;
        public  AdMonsterInfo AdMonsterInfo;
        public AdPropInfo AdPropInfo;
        public AdMapEventInfo AdMapEventInfo;
        public AdBuildInfo AdBuildInfo;
        
        public bool IsGameOver;  //标记是否游戏结束
        public bool IsWillWin;  //标记是否游戏胜利的界面
        /// <summary>
        /// Overwritten by GetActionCostFood with the summed food cost of the living heroes for a
        /// single action. After CalculatFood it holds the amount just deducted.
        /// </summary>
        public int lastCostFood;//昨天消耗的食物
        public Game.Model.Race CurFightRaceScene;//当前进入战斗的地图类型

        public Camera Camera;
        public AdventureMapData CurAdventureMapData;
        /// <summary>
        /// The FogOfWar component comes from the adventure scene camera, not from Camera.main.
        /// StoreFogInfoToLoacal writes its fogValues array into AdFogInfo, and LoadFogInfo replaces
        /// that array.
        /// </summary>
        private FogOfWar _fogOfWar;

        /// <summary>
        /// Guards DoGetPropAni so that only one DelayShowReward coroutine drains _tempRewards at a
        /// time. The coroutine clears it once the queue is empty, so the next reward can start a
        /// new one.
        /// </summary>
        private bool DelayStartShow;//报酬是否开始弹出

        /// <summary>
        /// Hook lists filled by other code and invoked in list order with ?.Invoke, so null entries
        /// are skipped. ClearAction empties the night and new-day lists but leaves ActionReachBody
        /// and ActionEndMove alone.
        /// </summary>
        public List<System.Action> ActionEnterNight = new List<Action>();//进入夜晚后执行的动作
        public List<System.Action> ActionNewDay = new List<Action>();//新的一天开始时执行的动作
        public List<System.Action<AdventureMonsterMgr>> ActionReachBody = new List<Action<AdventureMonsterMgr>>();//到达尸体处理
        public List<System.Action> ActionEndMove = new List<Action>();//结束移动后执行的动作

        private bool _limitControl;

        /// <summary>
        /// Most input handlers return early while this is true. The getter reports true during game
        /// over or a pending win whatever the stored flag says, so assigning false cannot unlock
        /// those states. The setter also copies the value to DragCamera.Instance.Limit, so camera
        /// dragging locks together with input.
        /// </summary>
        public bool LimitControl
        {
            get
            {
                if (IsGameOver || IsWillWin)
                {
                    return true;
                }
                return _limitControl;
            }
            set
            {
                _limitControl = value;
                DragCamera.Instance.Limit = value;
            }
        }

        /// <summary>
        /// Optional predicate checked at the start of CalculatFood. When it is set and returns
        /// true, that action's food deduction and hunger handling are skipped.
        /// </summary>
        public Func<bool> StopCacalate = null;

        /// <summary>
        /// Replaced by FindNearFaceTarget and DoNearAction with the live, attack-ready monsters
        /// next to the role's current seat. DoNearEnemyAllAttack iterates whichever list was stored
        /// last.
        /// </summary>
        public List<AdventureMonsterMgr> NearMonsters=new List<AdventureMonsterMgr>();

        /// <summary>
        /// EnterFight sets both to null before adding new handlers, so handlers from an earlier
        /// fight are discarded rather than accumulated.
        /// </summary>
        public Action FinishFightWinEvent;//完成战斗胜利的回调
        public Action FinishFightFailEvent;//完成战斗失败的回调

        /// <summary>
        /// Cleared by EnterFight when leaving for the fight scene and set again by ClearData.
        /// </summary>
        public bool IsInAdventure;
        public bool IsLoacalData; //数据是从Local中得到的

        /// <summary>
        /// EventInfoList holds the log lines, and AddAdventureMessage caps it at 11. EventInfo is
        /// rebuilt from it on each message, and StoreMapInfoToLoacal saves the list itself as
        /// MapLog.
        /// </summary>
        public StringBuilder EventInfo =new StringBuilder();
        public List<string> EventInfoList = new List<string>();

        /// <summary>
        /// Looked up in GenerateMap with FirstOrDefault, so they stay null when no config matches
        /// the role's race, chapter and stage. OpenTaskPanel reads the rewards entry and
        /// InitMapInfo reads the chapter name.
        /// </summary>
        public ChapterRewardsDefine CurChapterRewardsDefine;
        public ChapterDefine CurChapterfine;

        /// <summary>
        /// Must run before any use of Instance. The constructor reads AdventureSceneMgr.Instance,
        /// so that singleton has to exist first.
        /// </summary>
        public static void Init(AdventureView view)
        {
            Instance = new AdventureViewMgr(view);
        }

        public List<AdventureRoleMgr> AdRoles = new List<AdventureRoleMgr>();//战棋族人物

        /// <summary>
        /// Keyed by the AdventureMonster component on each monster's linked display object.
        /// CheckIsCanMoveBlank and CheckNearMonster index it directly from a cell's ShowObjLink.
        /// Every monster cell those checks reach must therefore be registered here, or the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public Dictionary<AdventureMonster, AdventureMonsterMgr> MapMonsters = new Dictionary<AdventureMonster, AdventureMonsterMgr>();//地图中的怪物
        public Dictionary<AdventureMonster, AdventureNpcMgr> MapNpcs = new Dictionary<AdventureMonster, AdventureNpcMgr>();//地图中的Npcs
        public List<AdventureBuildMgr> AdventureBuildMgrs=new List<AdventureBuildMgr>(); //地图中的可触发进入战斗的建筑
        public List<AdventurePropMgr> AdventurePropMgrs=new List<AdventurePropMgr>(); //地图中道具

        /// <summary>
        /// Instantiated reward icons waiting to be animated. DoGetPropAni appends to it and
        /// DelayShowReward removes from the front.
        /// </summary>
        private List<GameObject> _tempRewards = new List<GameObject>();

        /// <summary>
        /// Scene backgrounds cached by MapRace string, so GenerateMap reuses an existing one
        /// instead of generating another for the same race.
        /// </summary>
        public Dictionary<string, AdSceneBg> StoreAdSceneBgs = new Dictionary<string, AdSceneBg>();

        /// <summary>
        /// CheckEvent reacts to a landed cell only when the cell's AdventureBlankInfo is a key
        /// here. DoBuildAndPropAction casts the value according to the cell's BlankType, so the
        /// stored manager type must match that kind. ClearAction empties it.
        /// </summary>
        public Dictionary<AdventureBlankInfo, AdventureBaseMgr> MapAdventureBaseMgrs =
            new Dictionary<AdventureBlankInfo, AdventureBaseMgr>();//地图中所有的方块和拥有的事件

        /// <summary>
        /// Caches behind AllMonster and NeedKillMonsters. InitMonster resets both to null so they
        /// are rebuilt from the new MapMonsters on the next read.
        /// </summary>
        private List<AdventureMonsterMgr> _allMonster;
        private List<AdventureMonsterMgr> _needKillMonsters;
        private AdventureRoleMgr _curAdRole;

        /// <summary>
        /// The monster list is built on first read and cached. Later changes to MapMonsters are not
        /// reflected in this list until InitMonster rebuilds the map's monsters.
        /// </summary>
        public List<AdventureMonsterMgr> AllMonster
        {
            get
            {
                if (_allMonster == null)
                {
                    _allMonster = MapMonsters.Values.ToList();
                }
                return _allMonster;
            }
        }

        /// <summary>
        /// Filtered once from AllMonster by IsNeedKill and cached. OnKillEnemy checks this list for
        /// survivors before it lets the stage be won.
        /// </summary>
        public List<AdventureMonsterMgr> NeedKillMonsters
        {
            get
            {
                if (_needKillMonsters == null)
                {
                    _needKillMonsters = AllMonster.Where(p => p.IsNeedKill).ToList();
                }
                return _needKillMonsters;
            }
        }

        /// <summary>
        /// Created lazily from StoryGameViewMgr's current role the first time it is read while
        /// null. ClearAction nulls the backing field, so the next read builds a fresh manager.
        /// Every storage key property reads it, so touching any key can create the role manager.
        /// </summary>
        public AdventureRoleMgr CurAdRole
        {
            get
            {
                if (_curAdRole != null)
                {
                    return _curAdRole;
                }
                RoleJobDefine curRole = StoryGameViewMgr.Instance.CurRole;
                _curAdRole = new AdventureRoleMgr(curRole.Data);
                return _curAdRole;
            }
            set
            {
                _curAdRole = value;
            }
        }

        /// <summary>
        /// Picks the stage for the next fight: the current building's chapter monster config first,
        /// then the faced monster's config. If neither exists it logs an error and returns
        /// FightHelp.GetStageConfig(). CheckEvent resets CurBuildMgr on every move, so a building
        /// only takes priority on the step that landed on it.
        /// </summary>
        public Game.Model.StageDefine CurFightStageDefine
        {
            get
            {
                if (CurBuildMgr?.Config != null)
                {
                    return CurBuildMgr.Config.GetChapterMonDefine().ToStageConfig();
                }
                if (CurMonsterMgr != null)
                {
                    return CurMonsterMgr.Config.ToStageConfig();
                }
                Debug.LogError("找不到探索中配置的关卡数据StageDefine");
                return FightHelp.GetStageConfig();
            }
        }
        
        /// <summary>
        /// Binds to the current view and to the adventure scene singleton. It assigns, replacing
        /// any set before, the tap, move-start and move-end callbacks on AdventureSceneMgr and the
        /// button handlers. Every collection and save container starts empty.
        /// </summary>
        public AdventureViewMgr(AdventureView view)
        {
            View = view;
            Camera = Camera.main;
            // The FogOfWar component lives on the adventure scene camera, and fog save and load
            // both go through this reference.
            _fogOfWar = AdventureSceneMgr.Instance.Camera.gameObject.GetComponent<FogOfWar>();

            AdventureSceneMgr.Instance.OnTapScreen = OnTapScreen;
            AdventureSceneMgr.Instance.OnTapScreenWithBlank = OnTapScreenWithBlank;

            view.OnDestroyGame = OnDestroyGame;

            NearMonsters = new List<AdventureMonsterMgr>();
            AdRoles = new List<AdventureRoleMgr>();
            _tempRewards = new List<GameObject>();

            AdMapInfo = new AdMapInfo();
            AdFogInfo = new AdFogInfo();
            AdMonsterInfo = new AdMonsterInfo();
            AdPropInfo = new AdPropInfo();
            AdMapEventInfo= new AdMapEventInfo();
            AdBuildInfo = new AdBuildInfo();

            EventInfo = new StringBuilder();
            EventInfoList = new List<string>();

            MapMonsters = new Dictionary<AdventureMonster, AdventureMonsterMgr>();
            MapNpcs = new Dictionary<AdventureMonster, AdventureNpcMgr>();
            StoreAdSceneBgs = new Dictionary<string, AdSceneBg>();
            AdventureBuildMgrs=new List<AdventureBuildMgr>();
            AdventurePropMgrs=new List<AdventurePropMgr>();
            MapAdventureBaseMgrs = new Dictionary<AdventureBlankInfo, AdventureBaseMgr>();

            EventTriggerListener.Get(View.BtnSetting).onClick = OpenSetting;
            EventTriggerListener.Get(View.BtnAttack).onClick = DoAttackMonster;
            EventTriggerListener.Get(View.BtnEnterFight).onClick = OnClickEnterFight;
            EventTriggerListener.Get(View.BtnTitle).onClick = OpenTitleActivateView;
            EventTriggerListener.Get(View.BtnMagic).onClick = OpenMagicView;
            EventTriggerListener.Get(View.BtnTask).onClick = OpenTaskPanel;
            EventTriggerListener.Get(View.BtnTaskMask).onClick = OnClickTipPanel;

            AdventureSceneMgr.Instance.ActionOnStartMove = OnRoleStartMove;
            AdventureSceneMgr.Instance.ActionOnEndMove = OnRoleEndMove;

            // Working lists for GetShortestPathInAdventure, cleared at the start of each search.
            // The path it returns is resultPath itself, so a caller that keeps a path must copy it
            // before the next search.
            resultPath=new List<AdventureBlank>();
            openList=new List<AdventureBlank>();
            closeList=new List<AdventureBlank>();
            checkAllPoint=new List<AdventureBlank>();
        }

        /// <summary>
        /// Quick attack on the faced monster without leaving the map. It sets the role to Attack,
        /// locks input and installs two callbacks on the role. The hit callback applies damage; the
        /// end callback unlocks input and runs the after-attack turn. Monsters flagged IsNeedFight
        /// refuse this and have to be fought in the fight scene.
        /// </summary>
        private void DoAttackMonster(GameObject obj)
        {
            if (LimitControl)
            {
                return;
            }

            if (CurMonsterMgr == null)
            {
                return;
            }

            if (CurMonsterMgr.IsNeedFight)
            {
                TipsViewMgr.Instance.ShowFloatTips("特殊怪物,只能手动战斗");
                return;
            }

            CurAdRole.State = HeroState.Attack;
            LimitControl = true;
            
            // Runs when the role raises its hit event and reads CurMonsterMgr at that moment. If
            // the monster dies here, HideEncounterEnemyState sets CurMonsterMgr to null.
            CurAdRole.OnRoleAttackHitEvent = () =>
            {
                //作玩家攻击伤害
                List<HurtInfoSimple> dmgInfo = DoAttackDamage(CurAdRole, CurMonsterMgr, true);
                
                CurMonsterMgr.OnHurt(dmgInfo, CurAdRole);
                
                List<AdventureMonsterData> enemyInfo = new List<AdventureMonsterData>();
                // Maps each damage entry back to the struck monster unit by HurtId. When two
                // heroes hit the same unit it is added twice, which only rewrites the same panel
                // row twice.
                foreach (var info in dmgInfo)
                {
                    string id = info.HurtId;
                    AdventureMonsterData monsterInfo = CurMonsterMgr.MonsterDatas.FirstOrDefault(p => p.Id == id);
                    enemyInfo.Add(monsterInfo);
                }

                // Panel hp is updated before DoEnemyPanelHurt, which plays the Die animation when
                // a row's slider has already reached zero.
                UpdateEnemyPanelHp(enemyInfo);
                DoEnemyPanelHurt(dmgInfo);

                if (CurMonsterMgr.MonsterDatas.All(p => p.IsDead))
                {
                    CurMonsterMgr.OnDie();
                    HideEncounterEnemyState();
                }
            };
            CurAdRole.OnRoleAttackEndEvent = () => {
                LimitControl = false;
                // Making LastSeat equal CurSeat marks this turn as stationary, so later checks
                // that compare the two treat it as no movement.
                CurAdRole.Mover.LastSeat = CurAdRole.Mover.CurSeat;
                OnRoleEndAttack(CurAdRole.Mover);
            };
        }

        /// <summary>
        /// Builds one damage entry per living attacker against a random living target on the other
        /// side. With isAttack true, each living hero strikes one random living monster unit; with
        /// false, each living unit strikes one random living hero. For example, 3 living heroes and
        /// 2 living units with isAttack true give 3 entries, each HurtId being one of the 2 unit
        /// ids. The list is empty when either side has no one alive.
        /// </summary>
        public List<HurtInfoSimple> DoAttackDamage(AdventureRoleMgr role, AdventureMonsterMgr curMonster, bool isAttack)
        {
            List<HurtInfoSimple> dmgInfo = new List<HurtInfoSimple>();

            int recover = 0;
            //计算伤害值
            List<AdventureHeroMgr> heroMgrs = role.AdventureHeros.Where(p => !p.IsDead).ToList();
            List<AdventureMonsterData> monsterDatas = curMonster.MonsterDatas.Where(p => !p.IsDead).ToList();
            if (heroMgrs.Count == 0 || monsterDatas.Count == 0)
                return dmgInfo;
            if (isAttack)
            {
                foreach (var heroMgr in heroMgrs)
                {
                    AdventureMonsterData curMonsterData = GameHelp.Random(monsterDatas);
                    int dmg = FightHelp.GetAttackDamage(heroMgr, curMonsterData, true, out recover);
                    HurtInfoSimple info = new HurtInfoSimple();
                    info.AttackId = heroMgr.Config.GuidId;
                    info.HurtId = curMonsterData.Id;
                    info.Damage = dmg;
                    info.Recover = recover;
                    dmgInfo.Add(info);
                }
            }
            else
            {
                foreach (var monsterData in monsterDatas)
                {
                    AdventureHeroMgr curHeroMgr = GameHelp.Random(heroMgrs);
                    int dmg = FightHelp.GetAttackDamage(curHeroMgr, monsterData, false, out recover);
                    HurtInfoSimple info = new HurtInfoSimple();
                    info.AttackId = monsterData.Id;
                    info.HurtId = curHeroMgr.Config.GuidId;
                    info.Damage = dmg;
                    info.Recover = recover;
                    dmgInfo.Add(info);
                }
            }
            return dmgInfo;
        }

        /// <summary>
        /// NeedKill monsters ask for confirmation first, and the fight starts only when the dialog
        /// reports true. Any other monster goes straight to EnterFight.
        /// </summary>
        private void OnClickEnterFight(GameObject obj = null)
        {
            if (LimitControl)
            {
                return;
            }
            if (CurMonsterMgr.MonsterType == MonsterType.NeedKill)
            {
                TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), selectData =>
                {
                    if (!selectData)
                    {
                        return;
                    }
                    EnterFight();
                }, "挑战守护者", "远古的龙守护着未知的宝藏,我们已经踏入了他们的领地了,我想还是不要打扰到他们", "战斗", "离开");
                return;
            }
            EnterFight();
        }

        /// <summary>
        /// Hands the current encounter to the fight scene. Input is locked, old callbacks are
        /// discarded, and the fight scene loads with a callback that closes this view and exits
        /// both adventure scenes. On a win the role is unlocked, treated as stationary, and
        /// OnRoleEndMove runs once more. The fight therefore costs an action and food without
        /// re-triggering the landed cell, and winCallBack runs after that. A loss ends the run
        /// through OnGameOver.
        /// </summary>
        public void EnterFight(Action winCallBack = null)
        {
            LimitControl = true;
            FinishFightFailEvent = null;
            FinishFightWinEvent = null;

            IsInAdventure = false;
            MagicBookViewMgr.Instance.InitFightData();
            // The race recorded here is the role's own race, not the map's MapRace.
            CurFightRaceScene = CurAdRole.Config.Race;
            MapSelectViewMgr.Instance.LoadFightScene(() =>
            {
                Close();
                AdventureSceneMgr.Instance.EscAdvantureGame();
                AdventureScene.Instance.EscAdvantureGame();
                MapSelectViewMgr.Instance.LoadScene(CurAdRole.Config.Race);
            });

            FinishFightWinEvent += () =>
            {
                LimitControl = false;
                CurAdRole.Mover.LastSeat = CurAdRole.Mover.CurSeat;
                OnRoleEndMove(CurAdRole.Mover);
                StoreAdRoleInfoToLoacal();
            };
            if (winCallBack != null)
            {
                FinishFightWinEvent += winCallBack;
            }
            FinishFightFailEvent += () =>
            {
                OnGameOver();
            };
        }

        /// <summary>
        /// Saves the fog state when the view reports it is being destroyed. Fog is also written on
        /// each new day and when leaving to the story view.
        /// </summary>
        private void OnDestroyGame()
        {
            StoreFogInfoToLoacal();
        }

        /// <summary>
        /// Closes the task tip opened by OpenTaskPanel. Input is unlocked only by a 0.1 s delayed
        /// call, not in the same frame.
        /// </summary>
        private void OnClickTipPanel(GameObject obj)
        {
            AudioController.Play("close_panel");
            View.CanvasGroupTipLvup.alpha = 0;
            View.CanvasGroupTipLvup.gameObject.SetActiveWhenNeeded(false);
            LeanTween.delayedCall(0.1f, () =>
            {
                LimitControl = false;
            });
        }

        /// <summary>
        /// Shows the chapter task description and locks input until OnClickTipPanel closes it.
        /// DOKill stops any fade still running from an earlier open before the alpha is reset and
        /// faded in over 0.5 s.
        /// </summary>
        public void OpenTaskPanel(GameObject go)
        {
            if (LimitControl)
            {
                return;
            }
            View.ObjTaskTip.gameObject.SetActiveWhenNeeded(false);
            AudioController.Play("tap_button");
            LimitControl = true;
            View.DesTips.text = CurChapterRewardsDefine.TaskDesGet;
            View.CanvasGroupTipLvup.DOKill();
            View.CanvasGroupTipLvup.alpha = 0;
            View.CanvasGroupTipLvup.gameObject.SetActiveWhenNeeded(true);
            View.CanvasGroupTipLvup.DOFade(1, 0.5f);
        }

        /// <summary>
        /// Chooses a step direction from where the finger landed relative to the role on screen.
        /// The larger axis offset wins, and a tie goes to the vertical branch. With the role at
        /// screen (500, 400), a tap at (620, 450) gives offsets 120 and 50 and returns Right. A tap
        /// at (510, 300) gives 10 and -100 and returns Back.
        /// </summary>
        private Direction GetTapDirection(LeanFinger finger)
        {
            float x = finger.ScreenPosition.x;
            float y = finger.ScreenPosition.y;

            //当前位置
            Vector3 curSeatPos = CurAdRole.Mover.transform.position;
            Vector3 posScreen = CameraMgr.Instance.AdventureCamera.WorldToScreenPoint(curSeatPos);
            x -= posScreen.x;//向左移动为负
            y -= posScreen.y;//向下移动为负

            if (Mathf.Abs(x) > Mathf.Abs(y))//横向移动幅度大,则移动为横向
            {
                return x > 0 ? Direction.Right : Direction.Left;
            }
            else//否则为竖向移动
            {
                return y > 0 ? Direction.Forward : Direction.Back;
            }
        }

        //获取空闲和敌军两种马克,如果点击了敌军空闲而且寻路成功则会将队伍移动
        private void OnTapScreen(LeanFinger finger)
        {
            // A tap first checks the camera follow point. If it has drifted further than
            // LimitFollowDic from the mover's clamped position, the tap only snaps it back.
            // Otherwise the role steps one cell in the tap direction when that cell is walkable;
            // if not, pathfinding starts toward the selected blank.
            if (LimitControl)
            {
                return;
            }
            AdventureMover curMover = AdventureSceneMgr.Instance.AdventureMover;
            Transform followPoint = curMover.FollowPoint;
            Vector3 pos = curMover.transform.position;
            // The mover position is clamped into the ProCamera2D numeric boundaries before its
            // distance to the follow point is measured.
            Vector3 targetVec3 = ClampInBoundary(pos);
            if (Vector3.Distance(followPoint.position, targetVec3) > AdventureSceneMgr.Instance.LimitFollowDic)
            {
                followPoint.localPosition = Vector3.zero + curMover.FollowPointOffset;
                return;
            }
            
            AdventureBlank targetBlank = GetMoveDirectBlank(finger);
            if (targetBlank == null)
            {
                return;
            }
            if (CheckIsCanMoveBlank(targetBlank))
            {
                AdventureSceneMgr.Instance.GoMove(targetBlank);
                return;
            }
            // Falls back to whatever FightSelectMgr currently has selected. Pathfinding starts
            // only when that object carries an AdventureBlank component.
            AdventureBlank curTapBlank=FightSelectMgr.Instance.CurrentSelectable.GetComponent<AdventureBlank>();
            if (curTapBlank!=null)
            {
                DoFindPathMove(curTapBlank);
            }
        }

        /// <summary>
        /// Tap feedback on the touched cell. The marker is reset to its own colour, any running
        /// tween is killed, and the alpha fades to zero over 0.6 s with an ease-in sine.
        /// </summary>
        private void OnTapScreenWithBlank(AdventureBlank targetBlank, LeanFinger finger)
        {
            SpriteRenderer mark = targetBlank.SpriteRenderer;
            mark.color = targetBlank.ColorSelf;
            mark.DOKill();
            mark.DOFade(0, 0.6f).SetEase(Ease.InSine);
        }

        //获取当前点击方向的格子
        private AdventureBlank GetMoveDirectBlank(LeanFinger finger)
        {
            Vector2Int curPosXy = CurAdRole.Mover.CurSeat.PosXy;
            Vector2 offset = Vector2.zero;
            Direction direction = GetTapDirection(finger);
            switch (direction)
            {
                case Direction.Forward:
                    offset = new Vector2(0, 1);
                    break;
                case Direction.Back:
                    offset = new Vector2(0, -1);
                    break;
                case Direction.Left:
                    offset = new Vector2(-1, 0);
                    break;
                case Direction.Right:
                    offset = new Vector2(1, 0);
                    break;
            }

            // Vector2Int converts implicitly to Vector2 here, so from seat (3, 5) a Right tap
            // gives (4, 5). The blank at that position is fetched from the scene manager, and
            // OnTapScreen checks the result for null.
            Vector2 targetPos = curPosXy + offset;
            return AdventureSceneMgr.Instance.GetAdventureBlank(targetPos);
        }

        /// <summary>
        /// Moves at most one cell per tap, taking the first step of a searched path. A blocked
        /// target next to the role does nothing. A farther blocked target is swapped for its
        /// walkable neighbour closest to the role by Manhattan distance, and the first such
        /// neighbour wins ties. For example, from seat (0, 0) toward a monster at (3, 0), with
        /// walkable neighbours (2, 0) at distance 2 and (3, 1) at distance 4, the search heads for
        /// (2, 0).
        /// </summary>
        private void DoFindPathMove(AdventureBlank targetBlank)
        {
            AdventureBlank targetSeat = targetBlank;
            AdventureBlank curSeat = CurAdRole.Mover.CurSeat;//获取当前角色所在的格子
            if (curSeat == targetBlank)
            {
                return;
            }
            if (!CheckIsCanMoveBlank(targetBlank))
            {
                if (GetBlankDistance(curSeat, targetBlank)==1)
                {
                    return;
                }
                List<AdventureBlank> nears = AdventureSceneMgr.Instance.GetNearBlank(targetBlank.PosXy.x, targetBlank.PosXy.y);
                nears = nears.Where(p => CheckIsCanMoveBlank(p)).ToList();

                if (nears.Count == 0)
                {
                    return;
                }

                int targetMin = nears.Min(p => GetBlankDistance(p, curSeat));
                targetSeat = nears.Find(p => GetBlankDistance(p, curSeat) == targetMin);
            }
            // The destination is passed first and the role's seat second, matching the search's
            // parameter order. An empty result means no step is taken.
            List<AdventureBlank> paths = GetShortestPathInAdventure(targetSeat, curSeat);
            if (paths.Count > 0)
            {
                AdventureBlank moveSeat = paths[0];
                AdventureSceneMgr.Instance.GoMove(moveSeat);
            }
        }

        #region 寻路处理..

        private List<AdventureBlank> resultPath;
        private List<AdventureBlank> openList;
        private List<AdventureBlank> closeList;
        private List<AdventureBlank> checkAllPoint;
        /// <summary>
        /// Best-first search on the grid. The open list starts with the role's seat, and each round
        /// expands the open blank nearest the target by Manhattan distance, with no accumulated
        /// step cost. Walkable neighbours not yet closed get PathParent set to the expanded blank
        /// and are appended; a neighbour already open is appended again and has its parent
        /// repointed. From (0, 0) to (2, 0) on open ground it expands (0, 0), then (1, 0), then
        /// reaches (2, 0) and returns [(1, 0), (2, 0)].
        /// </summary>
        public List<AdventureBlank> GetShortestPathInAdventure(AdventureBlank targetBlank, AdventureBlank curBlank)
        {
            resultPath.Clear();
            openList.Clear();
            closeList.Clear();
            checkAllPoint.Clear();
            targetBlank.PathParent = null;
            openList.Add(curBlank);
            //假设不想将和移动的单位进行比较,而是进行反向的搜寻，这样也可以避开单位的方向来进行搜寻
            AdventureBlank walker = targetBlank;
            while (openList.Count != 0)
            {
                int moveVal = 99;
                // GetMinValBlank starts its minimum at 99, so a blank 99 or more cells from the
                // target is never picked. Paths are expected to stay within that range.
                walker = GetMinValBlank(openList, targetBlank, out moveVal);
                if (moveVal==0)
                {
                    //找到一条路线
                    while (walker.PathParent != null)
                    {
                        resultPath.Add(walker);
                        walker = walker.PathParent;
                    }
                    // The chain runs from the target back to the blank just after the start, so
                    // reversing it gives the steps in walking order. The start itself is never
                    // included.
                    resultPath.Reverse(0, resultPath.Count);
                    // PathParent lives on the shared blank objects, so every blank touched is
                    // reset before returning. Otherwise the next search would follow stale links.
                    foreach (var checkPoint in checkAllPoint)
                    {
                        checkPoint.PathParent = null;
                    }
                    return resultPath;
                }
                openList.Remove(walker);
                closeList.Add(walker);

                List<AdventureBlank> nearCanWalk = GetNearCanWalkBlanks(walker.PosXy);
                foreach (var blank in nearCanWalk)
                {
                    if (closeList.Contains(blank))
                    {
                        continue;
                    }
                    blank.PathParent = walker;
                    checkAllPoint.Add(blank);
                    openList.Add(blank);
                }
            }
            //未找到寻路路线
            while (walker.PathParent != null)
            {
                // When the open list empties without reaching the target, the chain of the last
                // expanded blank is returned instead. If only the start was expanded, the list is
                // empty and DoFindPathMove does not move.
                resultPath.Add(walker);
                walker = walker.PathParent;
            }
            resultPath.Reverse(0, resultPath.Count);
            foreach (var checkPoint in checkAllPoint)
            {
                checkPoint.PathParent = null;
            }
            return resultPath;
        }

        /// <summary>
        /// Neighbours of a position that pass CheckIsCanMoveBlank, in the order GetNearBlank yields
        /// them. That order decides ties in the search.
        /// </summary>
        private List<AdventureBlank> GetNearCanWalkBlanks(Vector2Int posFind)
        {
            List<AdventureBlank> result = new List<AdventureBlank>();
            var nears = AdventureSceneMgr.Instance.GetNearBlank(posFind.x, posFind.y);
            foreach (var near in nears)
            {
                if (CheckIsCanMoveBlank(near))
                {
                    result.Add(near);
                }
            }
            return result;
        }

        //不是阻碍物.不是被卡位
        private bool CheckIsCanMoveBlank(AdventureBlank targetBlank)
        {
            // Walkability rules. Null or blocked blanks, and blanks whose first child is blocked
            // or an NPC, are closed; a blank with no child is open. A monster cell is closed while
            // its monster lives. The exception is a monster needing activation, which closes the
            // cell only once activated and alive, so a dormant one can be walked over. Props,
            // buildings and events stay walkable, which lets a move land on them and trigger
            // CheckEvent.
            if (targetBlank == null)
            {
                return false;
            }
            if (targetBlank.IsBlockArea)
            {
                return false;
            }
            if (targetBlank.transform.childCount == 0)
            {
                return true;
            }

            AdventureBlankInfo blankComponent = targetBlank.transform.GetChild(0).GetComponent<AdventureBlankInfo>();
            //被屏蔽的格子为不可以移动
            if (blankComponent.IsBlockArea)
            {
                return false;
            }
            if (blankComponent.BlankType == MapBlank.Npc)
            {
                return false;
            }
            if (blankComponent.BlankType == MapBlank.Monster)
            {
                AdventureMonster monsterSpine = blankComponent.ShowObjLink.GetComponent<AdventureMonster>();
                AdventureMonsterMgr monsterMgr = MapMonsters[monsterSpine];
                //需要激活的不可以通过
                if (monsterMgr.IsNeedActivate)
                {
                    //已经激活未死亡不可以通过
                    if (monsterMgr.HasActivate && !monsterMgr.IsDead)
                    {
                        return false;
                    }
                }
                else
                {
                    if (!monsterMgr.IsDead)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //在open列表中寻找与目标点Manhattan距离最小的点
        private AdventureBlank GetMinValBlank(List<AdventureBlank> curOpenList, AdventureBlank targetBlank, out int moveVal)
        {
            AdventureBlank target = null;
            int minVal = 99;
            foreach (var curBlank in curOpenList)
            {
                int disX = Mathf.Abs(curBlank.PosXy.x - targetBlank.PosXy.x);
                int disY = Mathf.Abs(curBlank.PosXy.y - targetBlank.PosXy.y);

                int temp = disX + disY;
                // Strict less-than keeps the first blank in list order on ties. The distance found
                // is returned through moveVal, and a zero tells the caller the target was reached.
                if (temp < minVal)
                {
                    minVal = temp;
                    target = curBlank;
                }
            }
            moveVal = minVal;
            return target;
        }

        //计算2个point的估值,曼哈顿
        private int GetBlankDistance(AdventureBlank blankA, AdventureBlank blankB)
        {
            // For example, (1, 2) to (4, 0) gives 3 + 2 = 5. DoFindPathMove treats a result of 1
            // as directly adjacent.
            int disX = Mathf.Abs(blankA.PosXy.x - blankB.PosXy.x);
            int disY = Mathf.Abs(blankA.PosXy.y - blankB.PosXy.y);
            return disX + disY;
        }

        #endregion

        #region 处理卡马

        //检查相机是否超出区域
        private Vector3 ClampInBoundary(Vector3 pos)
        {
            // Only x and y are clamped, each between its opposite boundaries; z passes through
            // unchanged.
            float topBounds = AdventureSceneMgr.Instance.ProCamera2DNumericBoundaries.TopBoundary;
            float bottomBounds = AdventureSceneMgr.Instance.ProCamera2DNumericBoundaries.BottomBoundary;
            float leftBounds = AdventureSceneMgr.Instance.ProCamera2DNumericBoundaries.LeftBoundary;
            float rightBounds = AdventureSceneMgr.Instance.ProCamera2DNumericBoundaries.RightBoundary;
            pos.x = Mathf.Clamp(pos.x, leftBounds, rightBounds);
            pos.y = Mathf.Clamp(pos.y, bottomBounds, topBounds);
            return pos;
        }

        #endregion

        #region 处理初始化与加载

        /// <summary>
        /// Resets the per-run flags, the day and action counters, and the tip, enemy and event
        /// panels to their starting layout. The counters are reset on the current AdMapInfo, which
        /// InitMapInfo may later replace with a loaded one. Reading CurAdRole here creates the role
        /// manager if none exists.
        /// </summary>
        public void ClearData()
        {
            LimitControl = false;
            IsGameOver = false;//标记是否游戏结束
            IsWillWin = false;//标记是否游戏胜利的界面
            IsInAdventure = true;
            AdMapInfo.DayCount = 0;
            AdMapInfo.ActionCount = 0;
            
            //去掉可能存在的提示
            View.CanvasGroupTipLvup.alpha = 0;
            View.CanvasGroupEnemyPanel.alpha = 0;
            View.CanvasGroupEnemyPanel.gameObject.SetActiveWhenNeeded(false);
            View.CanvasGroupEvent.transform.localPosition = new Vector3(-110, -437, 0);
            View.CanvasGroupEvent.alpha = 1;
            View.CanvasGroupTipLvup.gameObject.SetActiveWhenNeeded(false);

            if (CurAdRole != null && CurAdRole.AdRoleData !=null)
            {
                CurAdRole.AdRoleData.OnHungryCount = 0;
            }
        }

        private void OnRoleStartMove(AdventureMover obj)
        {
            AudioController.Play("roleMove");
        }

        /// <summary>
        /// The turn pipeline after a step: count the action, advance day and night, then deduct
        /// food, which can end the run through hunger. Once the game is over or won, the pipeline
        /// stops there. Otherwise end-move hooks and monster round actions run and the landed cell
        /// is resolved. Only when that resolution calls finish is progress saved and adjacent
        /// enemies or an NPC handled.
        /// </summary>
        private void OnRoleEndMove(AdventureMover obj)
        {
            AdMapInfo.ActionCount++;
            ChangeDayNight();
            CalculatFood();
            if (IsGameOver || IsWillWin)
            {
                return;
            }
            CheckMoveToBottomMap(obj);
            DoEndMoveAction();
            CheckEvent(obj, () =>
            {
                StoreInfoToLocal(obj);
                DoNearAction();
            });
        }

        //移到底部地图
        private void CheckMoveToBottomMap(AdventureMover adventureMover)
        {
        }

        /// <summary>
        /// After a quick attack, the same bookkeeping runs as after a move, minus the game-over
        /// check and the cell check, because the role has not changed cell.
        /// </summary>
        private void OnRoleEndAttack(AdventureMover obj)
        {
            AdMapInfo.ActionCount++;
            ChangeDayNight();
            CalculatFood();
            DoEndMoveAction();
            StoreInfoToLocal(obj);
            DoNearAction();
        }

        /// <summary>
        /// Among the live adjacent monsters, the one with the lowest MonsterType value is chosen.
        /// OrderBy is stable, so equal types keep GetNearBlank order. Returns null when no monster
        /// is adjacent.
        /// </summary>
        private AdventureMonsterMgr FindNearFaceTarget()
        {
            AdventureMonsterMgr target = null;
            AdventureMover curMover = CurAdRole.Mover;

            NearMonsters = CheckNearMonster(curMover.CurSeat);
            if (NearMonsters.Count > 0)
            {
                target = NearMonsters[0];
                if (NearMonsters.Count > 1)
                {
                    target = NearMonsters.OrderBy(p => p.MonsterType).ToList()[0];
                }
            }
            return target;
        }

        /// <summary>
        /// Adjacent enemies take precedence. With none, the enemy panel is hidden and a night
        /// encounter is checked; only when that does not fire is an adjacent NPC triggered.
        /// </summary>
        private void DoNearAction()
        {
            AdventureMover curMover = CurAdRole.Mover;
            NearMonsters = CheckNearMonster(curMover.CurSeat);
            if (NearMonsters.Count > 0)
            {
                DoNearHaveEnemyAction();
            }
            else
            {
                HideEncounterEnemyState();
                //如果遇到怪物则不触发NPC和EVENT
                if (CheckEncounterMonster())
                {
                    DoEncounterAction();
                }
                else
                {
                    if (CheckNearNpc())
                    {
                        DoNearHaveNpcAction();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the panel for the preferred adjacent monster without letting anything attack.
        /// InitData calls it so a reloaded stage shows who is next to the role.
        /// </summary>
        public void DoNearHaveEnemyActionUnAttack()
        {
            AdventureMonsterMgr target = FindNearFaceTarget();
            if (target!=null)
            {
                ShowEncounterEnemyState(target);
            }
        }

        /// <summary>
        /// Called only when NearMonsters is non-empty, so FindNearFaceTarget finds a target. A
        /// Special monster becomes CurMonsterMgr, plays its dialog and then starts a fight. Any
        /// other type is shown in the panel, and then the adjacent monsters attack.
        /// </summary>
        private void DoNearHaveEnemyAction()
        {
            AdventureMonsterMgr target = FindNearFaceTarget();
            if (target.MonsterType == MonsterType.Special)
            {
                CurMonsterMgr = target;  //battle怪物也需要进行当前的面对怪物的记录
                target.DoDialog(() =>
                {
                    EnterFight();
                });
                return;
            }
            ShowEncounterEnemyState(target);
            DoNearEnemyAllAttack(()=> { });
        }

        /// <summary>
        /// Adjacent monsters attack in turn, except Enemy types not yet engaged (IsBeAttack false)
        /// and NeedKill types. A one-element array serves as the counter shared by every completion
        /// callback. Each attacker adds one and locks input, each completion subtracts one, and the
        /// last one unlocks input and calls finish. With an engaged Enemy, an unengaged Enemy and a
        /// Wild monster adjacent, the count reaches 2. If every neighbour is skipped, finish is not
        /// called and input stays as it was.
        /// </summary>
        private void DoNearEnemyAllAttack(System.Action finish)
        {
            int[] attackCount = new int[1];
            foreach (var monsterMgr in NearMonsters)
            {
                if (monsterMgr.MonsterType == MonsterType.Enemy && !monsterMgr.IsBeAttack)
                {
                    continue;
                }
                if (monsterMgr.MonsterType == MonsterType.NeedKill)
                {
                    continue;
                }
                attackCount[0]++;
                LimitControl = true;
                monsterMgr.DoAttackPlayer(CurAdRole, ()=> {

                    attackCount[0]--;
                    if (attackCount[0] > 0)
                    {
                        return;
                    }
                    LimitControl = false;
                    finish?.Invoke();
                });
            }
        }

        //夜间遭遇战
        private void DoEncounterAction()
        {
            // Locks input while the encounter dialog shows. After it closes, a 0.1 s delayed call
            // unlocks input and starts the fight.
            LimitControl = true;
            TipsViewMgr.Instance.ShowRoleGetProp(new List<AdCommonData>(), selecdata =>
            {
                LeanTween.delayedCall(0.1f, () => {
                    LimitControl = false;
                    EnterFight();//进入战斗
                });
            }, "夜间遭遇怪物", "路途中受到了不明部队的袭击");
        }

        //经过了NPC
        private void DoNearHaveNpcAction()
        {
            // CheckNearNpc sets CurNpcMgr just before this is called; the null check covers the
            // case where it was never set.
            CurNpcMgr?.TriggerEvent(CurAdRole);
        }

        /// <summary>
        /// End-of-turn hooks run first, then each map monster's round-end action.
        /// </summary>
        private void DoEndMoveAction()
        {
            foreach (var action in ActionEndMove)
            {
                action?.Invoke();
            }
            foreach (var kv in MapMonsters)
            {
                kv.Value.OnRoundEndAction();
            }
        }

        /// <summary>
        /// Post-kill handling. The role's kill hooks run, the log names the leader from slot 0 (or
        /// slot 1 when slot 0 is empty), and the monster's story dialog plays before the win
        /// checks. A Special kill wins at once when no NPC holds main story and no building is
        /// configured as the win point. Otherwise the stage is won only for an IsNeedKill target,
        /// and only once no need-kill monster lives, no Special monster remains in AllMonster
        /// whatever its IsDead, and no enemy castle building exists. The stage story dialog then
        /// leads to WinCurStage.
        /// </summary>
        public void OnKillEnemy(AdventureMonsterMgr target)
        {
            if (target == null)
            {
                Debug.LogError("击杀的敌人为空");
                return;
            }

            foreach (var action in CurAdRole.OnKillEnemy)
            {
                action?.Invoke(target);
            }

            string curName = target.Config.monster0;
            if (string.IsNullOrEmpty(curName))
            {
                curName = target.Config.monster1;
            }
            string ms = string.Format("击败了<color=lime>{0}</color>领导的队伍", curName);
            AddAdventureMessage(ms);

            DoWinDialog(target.GetStoryDefine,()=> {

                if (target.MonsterType == MonsterType.Special)
                {
                    //不存在NPC则胜利
                    bool hasNpcClear = MapNpcs.Values.Any(p => p.CheckIsMainStory());
                    bool hasWinPoint = AdventureBuildMgrs.Exists(p => p.Config != null && p.Config.Name == "胜利点");
                    if (!hasNpcClear && !hasWinPoint)
                    {
                        IsWillWin = true;
                        WinCurStage();
                        return;
                    }
                }

                //不需要杀死直接return
                if (!target.IsNeedKill)
                {
                    return;
                }
                //存在敌人
                if (NeedKillMonsters.Any(p => !p.IsDead))
                {
                    return;
                }
                //存在未寻找到的boss
                if (AllMonster.Exists(p => p.MonsterType == MonsterType.Special))
                {
                    return;
                }
                //存在敌人城堡
                if (AdventureBuildMgrs.Exists(p => p.Config!=null && p.Config.ResName.Contains("敌人城堡")))
                {
                    return;
                }

                MapEventStoryDefine stageConfig = GetStageStoryConfig();
                DoWinDialog(stageConfig, WinCurStage);
            });
        }

        /// <summary>
        /// Story entry for the current chapter and stage, or null when none exists. In that case
        /// DoWinDialog skips the dialog and calls finish directly.
        /// </summary>
        public MapEventStoryDefine GetStageStoryConfig()
        {
            int curChapter = CurAdventureMapData.Chapter;
            int curStage = CurAdventureMapData.Stage;
            return GameGloble.Data.MapEventStory.FirstOrDefault(p => p.Chapter == curChapter && p.Stage == curStage);
        }

        public void DoWinDialog(MapEventStoryDefine config, Action finish)
        {
            if (config == null)
            {
                finish?.Invoke();
                return;
            }
            AdventureEventMgrcs.ShowDialog(config.DialogFinishTask, () => { finish?.Invoke(); });
        }
        
        /// <summary>
        /// Additional is sent as true when a blessing treasure is set. The view closes and the win
        /// screen shows only on a successful response; the error path offers a retry.
        /// </summary>
        public void WinCurStage()
        {
            bool addition = false;
            if (!string.IsNullOrEmpty(GodBlessAction.Instance.GetTreasureId()))
            {
                addition = true;
            }
            // The treasure chest ids collected during the run are sent along with the leader's id.
            List<string> treatureIds = CurAdRole.AdRoleData.GetWinTreasureIds();

            AdventureEndRequest request = new AdventureEndRequest()
            {
                LeaderId = CurAdRole.Data.GuidId,
                ChestId = treatureIds,
                Additional = addition,
            };

            // Setting IsWillWin forces LimitControl to true, so the map stays locked behind the
            // win screen.
            NetMgr.AdventureEndCmd.Send(request, (respone) =>
            {
                Close();
                IsWillWin = true;
                FightWinViewMgr.Instance.RefreshWinInfoCur();
                FightWinViewMgr.Instance.DoWinInfoAni();
                FightWinViewMgr.Instance.Open();
                AudioController.StopMusic();
                AudioController.Play("fight_win");
            }, err =>
            {
                // Each failure offers a retry that calls WinCurStage again with a fresh request;
                // there is no retry limit.
                TipsViewMgr.Instance.ShowRoleGetProp(new List<AdCommonData>(), b =>
                {
                    WinCurStage();
                }, "网络异常", "请求失败,点击重试");
            });
        }

        public bool CheckEncounterMonster()
        {
            //不是夜晚不会遇到怪物
            if (!AdMapInfo.CurIsNight)
            {
                return false;
            }

            //没有移动则不产生战斗
            bool isMoved = CurAdRole.Mover.LastSeat != CurAdRole.Mover.CurSeat;
            return false;
        }

        #endregion

        #region 数据保存

        /// <summary>
        /// PlayerPrefs keys follow the pattern uid-leaderGuid-chapter-stage-suffix, so user 1001,
        /// leader h01, chapter 2, stage 3 give 1001-h01-2-3-AdRole. Chapter and stage come from the
        /// role's data, so each stage of each leader has its own save slot.
        /// </summary>
        public string KeyRoleInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "AdRole";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }
        /// <summary>
        /// The other six keys differ from KeyRoleInfo only in their suffix, so
        /// ClearAllAdLoadcalData can remove one stage's whole slot.
        /// </summary>
        public string KeyMonsterInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "AdMonster";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }
        public string KeyFogInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "FogInfo";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }
        public string KeyMapInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "MapInfo";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }
        public string KeyPropInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "PropInfo";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }
        public string KeyBuildInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "BuildInfo";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }

        public string KeyEventInfo
        {
            get
            {
                long uid = GameGloble.Role.UserID;
                string roleId = CurAdRole.Config.GuidId;
                int curChapter = CurAdRole.Data.Chapter;
                int curStage = CurAdRole.Data.Stage;
                string key = "EventInfo";
                return string.Format("{0}-{1}-{2}-{3}-{4}", uid, roleId, curChapter, curStage, key);
            }
        }

        /// <summary>
        /// 保存当前的信息到本地
        /// </summary>
        public void StoreInfoToLocal(AdventureMover obj)
        {
            // Role data is updated from the mover first, so the saved position matches the seat
            // just reached. Buildings, the map log and the role are then written. Monster, prop,
            // fog and event data are not part of this save; their own store methods write them.
            CurAdRole.AdRoleData.UpdateInfo(obj);
            UpdateAllBuildInfo();
            StoreBuildInfoToLoacal();
            StoreMapInfoToLoacal();
            StoreAdRoleInfoToLoacal();
        }

        /// <summary>
        /// 刷新建筑
        /// </summary>
        public void UpdateAllBuildInfo()
        {
            foreach (var mgr in AdventureBuildMgrs)
            {
                mgr.UpdateState();
            }
        }

        #endregion


        #region 初始化数据

        /// <summary>
        /// Loads the stage layout from a text asset named after the role's race, chapter and stage;
        /// race Hum, chapter 1, stage 2 reads AdStageInfo/Hum_Chapter1_2. Resources.Load returns
        /// null for a missing asset, and reading text from null then throws. Chapter and stage are
        /// copied from the role data onto the map data, which InitMonster and GetStageStoryConfig
        /// read later.
        /// </summary>
        public void GenerateMap()
        {
            RoleJobDefine curRole = StoryGameViewMgr.Instance.CurRole;
            int chapter = curRole.Data.Chapter;
            int stage = curRole.Data.Stage;
            Game.Model.Race curRaceStatic = curRole.Race;
            string json = Resources.Load<TextAsset>(string.Format("AdStageInfo/{0}_Chapter{1}_{2}", curRaceStatic, chapter,
                stage)).text;
            var tempData = JsonMapper.ToObject<AdventureMapData>(json);
            CurAdventureMapData = tempData;
            CurChapterRewardsDefine = GameGloble.ChapterRewardsConfigs.FirstOrDefault(p => p.Race == curRole.Race && p.Chapter == chapter && p.Stage == stage);
            CurChapterfine = GameGloble.ChapterConfigs.FirstOrDefault(p => p.Chapter == chapter && p.Stage == stage);
            CurAdventureMapData.Stage = stage;
            CurAdventureMapData.Chapter = chapter;

            AdventureSceneMgr.Instance.GenerateMapData(CurAdventureMapData);
            
            //生成星空图片
            AdSceneBg scenebg = null;
            // Backgrounds are cached per MapRace. The first visit generates and stores one; later
            // visits pass the stored one back to GenerateMap.
            if (StoreAdSceneBgs.ContainsKey(CurAdventureMapData.MapRace))
            {
                scenebg = StoreAdSceneBgs[CurAdventureMapData.MapRace];
                AdventureScene.Instance.GenerateMap(CurAdventureMapData.MapRace, scenebg);
            }
            else
            {
                scenebg = AdventureScene.Instance.GenerateMap(CurAdventureMapData.MapRace, null);
                StoreAdSceneBgs[CurAdventureMapData.MapRace] = scenebg;
            }
        }

        private AdventureMapData GetTestData(int stage)
        {
            return null;
        }

        /// <summary>
        /// Builds the stage state once GenerateMap has run: events, NPCs, monsters, props and
        /// buildings first, then role and hero data, then map info and fog. Fog state is then
        /// forced onto map entities, event info is saved, and the panel is shown for any adjacent
        /// monster without an attack.
        /// </summary>
        public void InitData()
        {
            AdMapEventInfo = LoadEventInfo();
            InitNpc();
            InitMonster();
            InitProp();
            InitBuild();

            InitRoleInfo();
            InitHeroInfo();

            InitMapInfo();
            LoadFogInfo();
            SetMapPropInFogState(true);
            StoreMapEventInfoToLoacal();
            DoNearHaveEnemyActionUnAttack();
        }

        /// <summary>
        /// Calls SetInFogState, passing force through, on each prop, monster and NPC not already in
        /// fog. CheckEvent calls it with false after each move.
        /// </summary>
        private void SetMapPropInFogState(bool force)
        {
            foreach (var prop in AdventurePropMgrs)
            {
                if (!prop.IsInFog)
                {
                    prop.SetInFogState(force);
                }
            }
            foreach (var mon in MapMonsters)
            {
                if (!mon.Value.IsInFog)
                {
                    mon.Value.SetInFogState(force);
                }
            }
            foreach (var mon in MapNpcs)
            {
                if (!mon.Value.IsInFog)
                {
                    mon.Value.SetInFogState(force);
                }
            }
        }

        /// <summary>
        /// Drops the role manager and clears the cell managers, the night and new-day hooks and the
        /// message list. The other hook lists and map collections keep their contents.
        /// </summary>
        public void ClearAction()
        {
            _curAdRole = null;
            MapAdventureBaseMgrs.Clear();
            ActionEnterNight.Clear();
            ActionNewDay.Clear();
            EventInfoList.Clear();
        }

        /// <summary>
        /// Maps the map's MapRace label to a race. Labels outside the four handled ones fall back
        /// to Hum.
        /// </summary>
        public Game.Model.Race GetCurMapRace()
        {
            Game.Model.Race curRace = Game.Model.Race.Hum;
            switch (CurAdventureMapData.MapRace)
            {
                case "人族":
                    curRace = Game.Model.Race.Hum;
                    break;
                case "不死":
                    curRace = Game.Model.Race.UnDead;
                    break;
                case "精灵":
                    curRace = Game.Model.Race.Night;
                    break;
                case "恶魔":
                    curRace = Game.Model.Race.Demon;
                    break;
            }
            return curRace;
        }

        /// <summary>
        /// Builds one manager per map monster. The map list, AdventureBlankMonster and the scene's
        /// LayerMonster are read by the same index, so all three must line up. If any of the three
        /// config lookups fails, an error is logged and the method returns with MapMonsters empty.
        /// Saved data, when present, supplies each monster's config and flags. Otherwise Enemy,
        /// Boss and Wild monsters are rolled, and the fresh data is recorded and saved at the end.
        /// </summary>
        public void InitMonster()
        {
            MapMonsters.Clear();
            _allMonster = null;
            _needKillMonsters = null;

            //目前怪物种族和主角种族统一,都是地图的类型
            Game.Model.Race curRace = GetCurMapRace();

            List<AdventureMonster> SpineMonsters = AdventureScene.Instance.CurScene.LayerMonster;

            // The story config drives Special monsters and the per-chapter chest guardian config
            // drives NeedKill ones. Every monster of either type shares the same config object.
            ChapterMonsterDefine storyMonDefine = GameGloble.ChapterMonsterConfigs.FirstOrDefault(p => p.Race == curRace && p.Chapter == CurAdventureMapData.Chapter && p.Stage == CurAdventureMapData.Stage);
            if (storyMonDefine == null)
            {
                Debug.LogError(string.Format("这个章节没有Boss怪物配置: 章节{0} 进度:{1}", CurAdventureMapData.Chapter, CurAdventureMapData.Stage));
                return;
            }
            ChapterMonsterDefine dangerMonDefine = GameGloble.ChapterMonsterConfigs.FirstOrDefault(p => p.Race == Game.Model.Race.Neutral && p.Name == string.Format("守箱怪{0}", CurAdventureMapData.Chapter));
            if (dangerMonDefine == null)
            {
                Debug.LogError(string.Format("这个章节没有守箱怪物配置: 章节{0} 进度:{1}", CurAdventureMapData.Chapter, CurAdventureMapData.Stage));
                return;
            }
            ChapterInfoDefine curChapterInfoDefine = GameGloble.Data.ChapterInfo.FirstOrDefault(p=>p.Race==curRace && p.Chapter== CurAdventureMapData.Chapter);
            if (curChapterInfoDefine == null)
            {
                Debug.LogError(string.Format("这个章节没有怪物配置: 章节{0} 进度:{1}", CurAdventureMapData.Chapter, CurAdventureMapData.Stage));
                return;
            }
            //加载本地数据
            AdMonsterInfo tempInfo = LoadAdMonsterInfo();
            if (tempInfo != null)
            {
                AdMonsterInfo = tempInfo;
            }

            List<AdventureBlankInfo> curBlankMonsters = AdventureSceneMgr.Instance.AdventureBlankMonster;
            List<string> curMonsterStr = curChapterInfoDefine.GetCurMonsterStr(CurAdventureMapData.Stage);

            for (int i = 0; i < CurAdventureMapData.MapMonsters.Count; i++)
            {
                ChapterMonsterDefine curMonConfig = new ChapterMonsterDefine();
                curMonConfig.Race = Game.Model.Race.Neutral;

                MapMonster curMonster = CurAdventureMapData.MapMonsters[i];
                AdventureBlankInfo curBlank = curBlankMonsters[i];

                AdventureMonster adventureMonster =null;
                Game.Model.HeroDefine heroDefine=null;
                if (curMonster.Type==MonsterType.Enemy || curMonster.Type == MonsterType.Boss || curMonster.Type == MonsterType.Wild)
                {
                    //使用本地数据
                    if (tempInfo != null)
                    {
                        curMonConfig = tempInfo.GetMonsterDate(i).ChapterMonsterDefine;
                    }
                    else
                    {
                        // Unity's integer Random.Range excludes its maximum, hence the +1: LvMin 3
                        // and LvMax 5 give a level from 3 to 5. A Boss then adds ExLv, so ExLv 2
                        // gives 5 to 7.
                        curMonConfig.MonsterLv = Random.Range(curChapterInfoDefine.LvMin, curChapterInfoDefine.LvMax + 1);
                        curMonConfig.CastleLv = curChapterInfoDefine.CastleLv;

                        // One group string is picked for the whole monster. Each slot from 1 to
                        // count then gets a random id from that group's comma-separated entries,
                        // and ids may repeat; count 2 with group m1,m2,m3 could give m2 and m2.
                        int count = Random.Range(curChapterInfoDefine.MinCount, curChapterInfoDefine.MaxCount + 1);
                        string curMonsterStrAll = GameHelp.Random(curMonsterStr);
                        for (int i1 = 0; i1 < count; i1++)
                        {
                            string tempId = GameHelp.Random(curMonsterStrAll.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList());
                            curMonConfig.SetMonster(i1 + 1, tempId);
                        }

                        // A Boss may also get slot 0 set to its map ShowId when either hero config
                        // table knows that id. Slot 0 is what GenerateMonSpine and OnKillEnemy
                        // read first.
                        if (curMonster.Type == MonsterType.Boss)
                        {
                            curMonConfig.MonsterLv += curChapterInfoDefine.ExLv;
                            if (!string.IsNullOrEmpty(curMonster.ShowId))
                            {
                                if (GameGloble.MapHeroConfigsUseName.ContainsKey(curMonster.ShowId))
                                {
                                    curMonConfig.SetMonster(0, curMonster.ShowId);
                                }
                                if (GameGloble.MapHeroConfigs.ContainsKey(curMonster.ShowId))
                                {
                                    curMonConfig.SetMonster(0, curMonster.ShowId);
                                }
                            }
                        }
                    }
                }
                else if (curMonster.Type == MonsterType.Special)
                {
                    curMonConfig = storyMonDefine;
                }
                else if (curMonster.Type == MonsterType.NeedKill)
                {
                    curMonConfig = dangerMonDefine;
                }

                // Monster types outside the handled branches keep the blank Neutral config created
                // at the top of the loop.
                adventureMonster = GenerateMonSpine(curMonConfig,SpineMonsters[i], out heroDefine);

                AdventureMonsterMgr monMgr = new AdventureMonsterMgr(curBlank);
                monMgr.Config = curMonConfig;
                monMgr.MapConfig = curMonster;
                monMgr.InitData(adventureMonster);
                monMgr.CurShowHeroDefine = heroDefine;
                MapMonsters.Add(adventureMonster, monMgr);
                // New data records the manager's id, position, config and hp, so the next load
                // rebuilds the same roll. Loaded data overwrites the runtime flags and config,
                // then UpdateState applies them.
                if (tempInfo == null)
                {
                    AdMonsterData data=new AdMonsterData();
                    data.SystemId = monMgr.SystemId;
                    data.MonsterId = monMgr.MonsterId;
                    data.PosX = monMgr.PosX;
                    data.PosY = monMgr.PosY;
                    data.ChapterMonsterDefine = monMgr.Config;
                    data.StoreMonsterHp = monMgr.StoreMonsterHp;
                    AdMonsterInfo.AddInfo(data);
                }
                else
                {
                    //加载附加的数据
                    AdMonsterData data = tempInfo.GetMonsterDate(i);
                    if (data != null)
                    {
                        monMgr.StoreMonsterHp = data.StoreMonsterHp;
                        monMgr.PosX = data.PosX;
                        monMgr.PosY = data.PosY;
                        monMgr.IsDead = data.IsDead;
                        monMgr.HasActivate = data.HasActivate;
                        monMgr.IsRemove = data.IsRemove;
                        monMgr.IsBeAttack = data.IsBeAttack;
                        monMgr.IsGetRewards = data.IsGetRewards;
                        monMgr.Config = data.ChapterMonsterDefine;
                        monMgr.DieRoundCount = data.DieRoundCount;
                        monMgr.UpdateState();
                    }
                }
            }
            if (tempInfo == null)
            {
                StoreAdMonsterInfoToLoacal();
            }
        }

        /// <summary>
        /// Points an existing scene spine at the monster's art. The name comes from slot 0, or slot
        /// 1 when slot 0 is empty, with every lowercase b removed; it must exist in
        /// MapHeroConfigsUseName or the indexer throws. Monsters with the ExName label tested here
        /// get skin a, b or c for rarity N, R or SR, and other rarities keep a. All other monsters
        /// use the default skin. The skeleton is rebuilt and loops Idle.
        /// </summary>
        private AdventureMonster GenerateMonSpine(ChapterMonsterDefine config, AdventureMonster target, out Game.Model.HeroDefine HeroDefine)
        {
            target.Clear();

            string heroName = config.monster0;
            if (string.IsNullOrEmpty(heroName))
            {
                heroName = config.monster1;
            }
            heroName = heroName.Replace("b", "");
            HeroDefine = GameGloble.MapHeroConfigsUseName[heroName];
            HeroRelation heroRelation = Resources.Load<GameObject>("HeroRelation/"+ HeroDefine.ImageId).GetComponent<HeroRelation>();
            AdventureMonster heroSpine = target;
            heroSpine.SkeletonAnimation.skeletonDataAsset = heroRelation.SkeletonDataAsset;
            if (HeroDefine.ExName == "小怪")
            {
                string skin = "a";
                switch (HeroDefine.Rare)
                {
                    case Rare.N:
                        skin = "a";
                        break;
                    case Rare.R:
                        skin = "b";
                        break;
                    case Rare.SR:
                        skin = "c";
                        break;
                }
                heroSpine.SkeletonAnimation.initialSkinName = skin;
            }
            else
            {
                heroSpine.SkeletonAnimation.initialSkinName = "";
            }
            heroSpine.SkeletonAnimation.Initialize(true);
            heroSpine.SkeletonAnimation.state.SetAnimation(0, "Idle", true);
            return heroSpine;
        }

        /// <summary>
        /// One manager per prop cell. A prop with no saved entry for its SystemId gets a default
        /// entry added to the store; otherwise its activation and removal flags are restored. The
        /// store is written only when nothing was loaded, so entries added to a loaded store stay
        /// in memory until the next prop save.
        /// </summary>
        public void InitProp()
        {
            AdventurePropMgrs.Clear();
            AdPropInfo tempInfo = LoadPropInfo();
            if (tempInfo != null)
            {
                AdPropInfo = tempInfo;
            }
            List<AdventureBlankInfo> curBlankProps = AdventureSceneMgr.Instance.AdventureBlankProp;
            List<AdPropData> saveDatas = AdPropInfo.PropStoreData;
            foreach (var curBlankProp in curBlankProps)
            {
                AdventurePropMgr propMgr=new AdventurePropMgr(curBlankProp);
                AdventurePropMgrs.Add(propMgr);

                if (saveDatas.Count == 0 || !saveDatas.Exists(p => p.SystemId == propMgr.SystemId))
                {
                    AdPropData data=new AdPropData();
                    data.SystemId = propMgr.SystemId;
                    saveDatas.Add(data);
                }
                else
                {
                    AdPropData saveData = AdPropInfo.PropStoreData.FirstOrDefault(p => p.SystemId == propMgr.SystemId);
                    propMgr.HasActivate = saveData.HasActivate;
                    propMgr.IsRemove = saveData.IsRemove;
                    propMgr.UpdateState();
                }
            }
            if (tempInfo == null)
            {
                StorePropInfoToLoacal();
            }
        }

        /// <summary>
        /// Like InitProp, but for buildings, keyed by SystemId in a dictionary. A building with an
        /// empty id stays in the list but gets no stored entry. A saved entry restores HasVisit; a
        /// missing one is created empty.
        /// </summary>
        public void InitBuild()
        {
            AdventureBuildMgrs.Clear();
            AdBuildInfo tempInfo = LoadBuildInfo();
            if (tempInfo != null)
            {
                AdBuildInfo = tempInfo;
            }
            var curBlankBuildings = AdventureSceneMgr.Instance.AdventureBlankBuild;
            foreach (var curBlankBuilding in curBlankBuildings)
            {
                AdventureBuildMgr mgr=new AdventureBuildMgr(curBlankBuilding);
                AdventureBuildMgrs.Add(mgr);
                if (string.IsNullOrEmpty(mgr.SystemId))
                {
                    Debug.LogError("存在建筑id为null");
                    continue;
                }
                if (tempInfo != null && AdBuildInfo.BuildStoreData.ContainsKey(mgr.SystemId))
                {
                    AdBuildData info = AdBuildInfo.BuildStoreData[mgr.SystemId];
                    mgr.HasVisit = info.HasVisit;
                }
                else
                {
                    AdBuildData data = new AdBuildData();
                    AdBuildInfo.BuildStoreData[mgr.SystemId] = data;
                }
            }
            if (tempInfo == null)
            {
                StoreBuildInfoToLoacal();
            }
        }

        /// <summary>
        /// One manager per map NPC. The map list, AdventureBlankNpc and the scene's LayerNpc are
        /// read by the same index. An empty or unknown ImageId is logged and skipped, which leaves
        /// that spine out of MapNpcs. Each registered NPC's spine gets the skeleton named by its
        /// config's ImageId and loops Idle.
        /// </summary>
        public void InitNpc()
        {
            MapNpcs.Clear();
            List<AdventureMonster> SpineNpcs = AdventureScene.Instance.CurScene.LayerNpc;
            
            List<AdventureBlankInfo> curBlankNpcs = AdventureSceneMgr.Instance.AdventureBlankNpc;
            for (int i = 0; i < CurAdventureMapData.MapNpc.Count; i++)
            {
                MapNpc curNpc = CurAdventureMapData.MapNpc[i];
                AdventureBlankInfo curBlank = curBlankNpcs[i];
                string npcId = curNpc.ImageId;
                AdventureMonster spineNpc = SpineNpcs[i];

                if (string.IsNullOrEmpty(npcId) || !GameGloble.MapHeroConfigs.ContainsKey(npcId))
                {
                    Debug.LogError(string.Format("配置了错误的npcId:{0}",npcId));
                    continue;
                }
                Game.Model.HeroDefine define = GameGloble.MapHeroConfigs[npcId];
                AdventureNpcMgr npcMgr = new AdventureNpcMgr(curBlank);
                npcMgr.Config = define;
                npcMgr.MapBlankConfig = curNpc;
                npcMgr.AdventureMonster = spineNpc;
                MapNpcs.Add(spineNpc, npcMgr);
                //生成spine动画
                HeroRelation heroRelation =
                    Resources.Load<GameObject>("HeroRelation/" + define.ImageId).GetComponent<HeroRelation>();
                spineNpc.SkeletonAnimation.skeletonDataAsset = heroRelation.SkeletonDataAsset;
                spineNpc.SkeletonAnimation.Initialize(true);
                spineNpc.SkeletonAnimation.state.SetAnimation(0, "Idle", true);
            }
        }

        /// <summary>
        /// Restores the on-screen state for a run: panels and day are reset, role and hero widgets
        /// refreshed, then the saved hero hp is applied. RefreshHeroInfo first sets every hero to
        /// Idle, so heroes whose restored hp leaves them dead are switched to Die afterwards.
        /// </summary>
        public void Refresh()
        {
            ClearData();
            SetDayNight();
            RefreshRoleInfo();
            RefreshHeroInfo();

            foreach (var heroMgr in CurAdRole.AdventureHeros)
            {
                string key = heroMgr.Config.GuidId;
                if (CurAdRole.AdRoleData.StoreHerosHp.ContainsKey(key))
                {
                    heroMgr.Hp = CurAdRole.AdRoleData.StoreHerosHp[key];
                    if (heroMgr.IsDead && heroMgr.State != HeroState.Die)
                    {
                        heroMgr.State = HeroState.Die;
                    }
                }
            }
        }

        #endregion

        #region 地图上触发事件

        /// <summary>
        /// Resolves what the role landed on, clearing CurBuildMgr each time. Finish runs at once
        /// when the cell has no child, the child is inactive, the role did not change cell, or no
        /// manager is registered for the cell. Otherwise the cell's type is stored on the mover and
        /// the cell is dispatched.
        /// </summary>
        public void CheckEvent(AdventureMover mover,Action finish)
        {
            SetMapPropInFogState(false);
            CurBuildMgr = null;
            AdventureBlank blankCom = mover.CurSeat;
            if (blankCom.transform.childCount == 0)
            {
                finish();
                return;
            }

            Transform blankChilds = blankCom.transform.GetChild(0);
            if (!blankChilds.gameObject.activeInHierarchy)
            {
                finish();
                return;
            }

            //没有移动则不触发事件
            if (mover.LastSeat == mover.CurSeat)
            {
                finish();
                return;
            }

            AdventureBlankInfo curBlankInfoCom = blankChilds.GetComponent<AdventureBlankInfo>();

            if (!MapAdventureBaseMgrs.ContainsKey(curBlankInfoCom))
            {
                finish();
                return;
            }
            mover.CurBlankType = curBlankInfoCom.BlankType;
            DoBuildAndPropAction(mover,curBlankInfoCom,finish);
        }

        private void ChcekBlankEvent(AdventureBlankInfo blankInfo, MapTaskEvent newEvent,Action finish)
        {
            Debug.LogError(string.Format("执行事件:{0}", newEvent.GuidId));
        }

        //触发了建筑但是并没有触发事件,那么会操作道具和建筑
        private void DoBuildAndPropAction(AdventureMover mover, AdventureBlankInfo com,Action finish)
        {
            // When TriggerBuild returns true, finish is not called here; otherwise it is. A prop
            // locks input, shows the reward, and after 0.1 s adds one unit to the role's inventory
            // before finish. A corpse yields soul and runs the ActionReachBody hooks once, guarded
            // by IsGetRewards. Event cells call finish directly, NPC cells do not call it, and
            // unknown types throw.
            AdventureBaseMgr baseMgr = MapAdventureBaseMgrs[com];
            AdventureBlank curSeat = mover.CurSeat;
            switch (com.BlankType)
            {
                case MapBlank.Building:
                    CurBuildMgr = (AdventureBuildMgr)baseMgr;
                    if (CurBuildMgr.TriggerBuild())
                    {
                        //进入战斗时不执行
                    }
                    else
                    {
                        finish();
                    }
                    break;
                case MapBlank.Prop:
                    AudioController.Play("收尸体");
                    AdventurePropMgr propMgr=(AdventurePropMgr)baseMgr;
                    LimitControl = true;
                    AdCommonData propData = propMgr.RoleGetSelf();
                    TipsViewMgr.Instance.ShowRoleGetProp(propData, selecdata =>
                    {
                        LeanTween.delayedCall(0.1f, () => {
                            LimitControl = false;
                            CurAdRole.AdRoleData.GetProp(propData.Id,1);
                            finish();
                        });
                    }, "", "");
                    break;
                case MapBlank.Monster:
                    // The corpse is taken from the role's current-seat monster rather than from
                    // baseMgr. It pays out only when it needed no activation or was activated.
                    AdventureMonsterMgr monMgr = CurAdRole.CurSeatMonsterMgr;
                    if ((monMgr.HasActivate || !monMgr.IsNeedActivate)) //不需要激活的 或者已经激活
                    {
                        if (!monMgr.IsGetRewards)
                        {
                            AudioController.Play("捡金币");
                            AddAdventureMessage("从敌人尸体中搜寻到一些物品");
                            monMgr.IsGetRewards = true;
                            int soul = monMgr.GetSoul;
                            CurAdRole.AdRoleData.GetSoul(soul);

                            foreach (var action in ActionReachBody)
                            {
                                action?.Invoke(monMgr);
                            }
                        }
                    }
                    finish();
                    break;
                case MapBlank.Event:
                    finish();
                    break;
                case MapBlank.Npc:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        //获取指定格子周围的所有怪物
        public List<AdventureMonsterMgr> CheckNearMonster(AdventureBlank blank)
        {
            // Collects the monsters around a blank that are alive and either need no activation or
            // are already activated. Only neighbours with a child are considered. The result is
            // empty when the first of those neighbours is inactive in the hierarchy; the others
            // are not checked for this.
            List<AdventureMonsterMgr> adventureMonsterMgrs=new List<AdventureMonsterMgr>();
            List<AdventureBlank> tempBlank = AdventureSceneMgr.Instance.GetNearBlank(blank.PosXy.x, blank.PosXy.y).Where(p =>  p.transform.childCount!=0).ToList();
            if (tempBlank.Count == 0)
            {
                return adventureMonsterMgrs;
            }
            if (!tempBlank[0].gameObject.activeInHierarchy)
            {
                return adventureMonsterMgrs;
            }

            List<AdventureBlankInfo> curMonsters = new List<AdventureBlankInfo>();
            foreach (var adventureBlank in tempBlank)
            {
                AdventureBlankInfo curBlank = adventureBlank.transform.GetChild(0).GetComponent<AdventureBlankInfo>();
                if (curBlank.BlankType == MapBlank.Monster)
                {
                    curMonsters.Add(curBlank);
                }
            }
            if (curMonsters.Count == 0)
            {
                return adventureMonsterMgrs;
            }
            foreach (var curMonster in curMonsters)
            {
                AdventureMonster monsterSpine = curMonster.ShowObjLink.GetComponent<AdventureMonster>();
                AdventureMonsterMgr monsterMgr = MapMonsters[monsterSpine];
                if (!monsterMgr.IsDead)
                {
                    if (!monsterMgr.IsNeedActivate) //不需要激活的
                    {
                        adventureMonsterMgrs.Add(monsterMgr);
                    }
                    else if (monsterMgr.HasActivate)// 已经激活
                    {
                        adventureMonsterMgrs.Add(monsterMgr);
                    }
                }
            }
            return adventureMonsterMgrs;
        }

        //获取周围的NPC
        private bool CheckNearNpc()
        {
            // Looks for an NPC among the neighbours and stores it as CurNpcMgr. When several
            // neighbours hold NPCs, the loop keeps the last one in GetNearBlank order. When none
            // is found it returns false without touching CurNpcMgr.
            AdventureBlank curBlank = CurAdRole.Mover.CurSeat;
            List<AdventureBlank> tempBlank = AdventureSceneMgr.Instance.GetNearBlank(curBlank.PosXy.x, curBlank.PosXy.y).Where(p => p.transform.childCount != 0).ToList();
            if (tempBlank.Count == 0)
            {
                return false;
            }
            List<AdventureBlankInfo> curNpcs = new List<AdventureBlankInfo>();
            foreach (var adventureBlank in tempBlank)
            {
                AdventureBlankInfo curBlankInfo = adventureBlank.transform.GetChild(0).GetComponent<AdventureBlankInfo>();
                if (curBlankInfo.BlankType == MapBlank.Npc)
                {
                    curNpcs.Add(curBlankInfo);
                }
            }
            if (curNpcs.Count == 0)
            {
                return false;
            }
            AdventureNpcMgr curNpc = null;
            foreach (var curNpcInfo in curNpcs)
            {
                AdventureMonster curNpcSpine = curNpcInfo.ShowObjLink.GetComponent<AdventureMonster>();
                curNpc = MapNpcs[curNpcSpine];
            }
            //只可能存在一个npc
            CurNpcMgr = curNpc;
            return true;
        }
        #endregion

        #region 更新怪物

        /// <summary>
        /// The monster shown in the enemy panel, and the target of quick attacks and fights.
        /// ShowEncounterEnemyState sets it and HideEncounterEnemyState clears it.
        /// </summary>
        public AdventureMonsterMgr CurMonsterMgr;
        /// <summary>
        /// Set only while resolving a building cell. CheckEvent clears it on every move, and
        /// CurFightStageDefine prefers it when set.
        /// </summary>
        public AdventureBuildMgr CurBuildMgr;
        public AdventureNpcMgr CurNpcMgr;

        /// <summary>
        /// Switches the panel to another monster. The old tip is hidden first. When the monster
        /// differs, the panel, player tip, monster tip and facing are refreshed; passing the
        /// current monster again only hides its tip.
        /// </summary>
        public void ShowEncounterEnemyState(AdventureMonsterMgr monMgr)
        {
            if (monMgr == null)
                return;

            CurMonsterMgr?.ShowTip(false);
            bool isChangeNext = (monMgr != CurMonsterMgr);

            CurMonsterMgr = monMgr;
            if (isChangeNext)
            {
                UpdateEnemyPanelInfo(monMgr);
                ShowFightPanelAni(true);
                ShowPlayerTip(true);
                CurMonsterMgr.ShowTip(true);
                FixFace();
            }
        }

        /// <summary>
        /// Does nothing when no monster is faced. Otherwise it hides both tips and the panel and
        /// clears CurMonsterMgr.
        /// </summary>
        public void HideEncounterEnemyState()
        {
            if (CurMonsterMgr == null)
            {
                return;
            }
            CurMonsterMgr.ShowTip(false);
            CurMonsterMgr = null;
            ShowFightPanelAni(false);
            ShowPlayerTip(false);
        }

        /// <summary>
        /// DOKill stops any running fade, so rapid show and hide calls end at the last requested
        /// alpha over 0.4 s.
        /// </summary>
        public void ShowPlayerTip(bool show)
        {
            CurAdRole.Mover.SpTip.DOKill();
            CurAdRole.Mover.SpTip.DOFade(show ? 1 : 0, 0.4f);
        }

        /// <summary>
        /// True when any map NPC reports needing the given id; false when there are no NPCs.
        /// </summary>
        public bool CheckNeedActivate(string checkId)
        {
            if (MapNpcs.Count == 0)
            {
                return false;
            }
            if (MapNpcs.Values.Any(p=>p.CheckNeedActivate(checkId)))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region UI方法
        
        /// <summary>
        /// Turns the role and the faced monster toward each other by skeleton FlipX. In different
        /// columns, the one further right flips: a role at x 4 and a monster at x 2 set the role's
        /// FlipX true and the monster's false. In the same column, the monster takes the opposite
        /// of the role's flip.
        /// </summary>
        private void FixFace()
        {
            if (CurMonsterMgr == null)
            {
                return;
            }
            int enemyX = CurMonsterMgr.PosX;
            int heroX = CurAdRole.Mover.CurSeat.PosXy.x;
            if (enemyX != heroX)
            {
                if (heroX > enemyX)
                {
                    CurAdRole.Mover.SkeletonAnimation.skeleton.FlipX = true;
                    CurMonsterMgr.AdventureMonster.SkeletonAnimation.skeleton.FlipX = false;
                }
                else
                {
                    CurAdRole.Mover.SkeletonAnimation.skeleton.FlipX = false;
                    CurMonsterMgr.AdventureMonster.SkeletonAnimation.skeleton.FlipX = true;
                }
                return;
            }
            //保持一致
            bool heroIsRight = CurAdRole.Mover.SkeletonAnimation.skeleton.FlipX;
            CurMonsterMgr.AdventureMonster.SkeletonAnimation.skeleton.FlipX = !heroIsRight;
        }

        /// <summary>
        /// The child is toggled before its linked display object. Blanks with no child are left
        /// alone.
        /// </summary>
        public void SetBlankState(AdventureBlank blank,bool show)
        {
            if (blank.transform.childCount == 0)
            {
                return;
            }
            
            Transform child = blank.transform.GetChild(0);
            //先设置活动在处理显示
            child.gameObject.SetActiveWhenNeeded(show);

            AdventureBlankInfo blankComponent = child.GetComponent<AdventureBlankInfo>();
            if (blankComponent.ShowObjLink != null)
            {
                blankComponent.ShowObjLink.SetActiveWhenNeeded(show);
            }
        }
        
        /// <summary>
        /// Forces daytime without touching the action count.
        /// </summary>
        public void SetDayNight()
        {
            AdMapInfo.CurIsNight = false;
            DoDayNightEffect(false);
        }

        /// <summary>
        /// Writes mp as current/max, food and soul to the widgets. When initSpine is set, it
        /// reloads the portrait skeleton from HeroRelation/ plus the role's GuidId. The object is
        /// disabled, re-initialised and enabled; a missing resource leaves the old skeleton in
        /// place.
        /// </summary>
        public void RefreshRoleInfo(bool initSpine = true)
        {
            RoleJobDefine role = StoryGameViewMgr.Instance.CurRole;
            View.DesRoleMageValue.text = string.Format("{0}/{1}", CurAdRole.AdRoleData.Mp, CurAdRole.AdRoleData.MaxMp);
            View.SliderRoleMp.maxValue = CurAdRole.AdRoleData.MaxMp;
            View.SliderRoleMp.value = CurAdRole.AdRoleData.Mp;

            View.DesFood.text = string.Format("{0}", CurAdRole.AdRoleData.TotalFoodCount);
            View.DesSoul.text = string.Format("{0}",CurAdRole.AdRoleData.Soul);
            if (initSpine)
            {
                GameObject resPath = Resources.Load<GameObject>("HeroRelation/" + role.GuidId);
                if (resPath != null)
                {
                    HeroRelation curHeroRelation = resPath.GetComponent<HeroRelation>();
                    View.Skeleton.skeletonDataAsset = curHeroRelation.SkeletonDataAsset;
                    View.Skeleton.gameObject.SetActive(false);
                    View.Skeleton.Initialize(true);
                    View.Skeleton.gameObject.SetActive(true);
                }
            }
        }

        //章节+天数+
        private void InitMapInfo()
        {
            // Loads saved map info, replacing the object ClearData reset. Chapter and stage are
            // stored from zero and shown from one, so chapter 0, stage 2 shows 1-3 plus the
            // chapter name. A fresh map shows the task tip and logs the start with a region chosen
            // by the role's race. A loaded map rebuilds the log text from MapLog through the list
            // overload, which does not add those lines to EventInfoList.
            AdMapInfo = LoadMapInfo();
            View.DesEventInfo.text = "";
            int curChapter = CurAdventureMapData.Chapter + 1;
            int curStage = CurAdventureMapData.Stage + 1;
            View.DesStageName.text = string.Format("{0}-{1}.{2}", curChapter, curStage, CurChapterfine.Name);
            //重设回合数
            if (AdMapInfo == null)
            {
                AdMapInfo = new AdMapInfo();
                //生成任务引导提示
                View.ObjTaskTip.gameObject.SetActiveWhenNeeded(true);
                string curRaceStr = "";
                switch (CurAdRole.Config.Race)
                {
                    case Game.Model.Race.Hum:
                        curRaceStr = "勇者大陆";
                        break;
                    case Game.Model.Race.UnDead:
                        curRaceStr = "死寂之岛";
                        break;
                    case Game.Model.Race.Night:
                        curRaceStr = "魔幻森林";
                        break;
                    case Game.Model.Race.Demon:
                        curRaceStr = "地狱边境";
                        break;
                }
                AddAdventureMessage(string.Format("开始探索<color=yellow>{0}</color>",curRaceStr));
            }
            else
            {
                View.ObjTaskTip.gameObject.SetActiveWhenNeeded(false);
                AddAdventureMessage(AdMapInfo.MapLog);
            }

            SetDayNightPosition();
            DoDayNightEffect(AdMapInfo.CurIsNight);
        }

        //显示的角色信息
        private void InitRoleInfo()
        {
            // Saved role data restores the position and reactivates each saved title. Otherwise
            // new data starts from the leader's base properties plus blessing bonuses, with mp
            // full: base Mp 30 and a magic bonus of 5 give both Mp and MaxMp 35. Either way the
            // data is wired to the view widgets and the current heroes' hp is recorded. The prop
            // callback is added only once, so repeated runs do not stack it.
            AdventureRoleData tempInfo = LoadAdRoleInfo();
            if (tempInfo != null)
            {
                IsLoacalData = true;//本地数据
                CurAdRole.AdRoleData = tempInfo;

                int tempx = CurAdRole.AdRoleData.CurPositionX;
                int tempy = CurAdRole.AdRoleData.CurPositionY;
                AdventureMover mover = AdventureSceneMgr.Instance.AdventureMover;
                AdventureSceneMgr.Instance.SetMoverPos(mover, tempx, tempy);
                foreach (var curTitle in CurAdRole.AdRoleData.RoleTitleDatas)
                {
                    FightRoleTitleAction.Instance.OnlyActivateTitle(CurAdRole, curTitle.GuidId);
                }
            }
            else
            {
                IsLoacalData = false;//不是本地数据
                Dictionary<LeaderPro, int> tempProDic = CurAdRole.Config.GetBasePro();

                int foodAdd = GodBlessAction.Instance.GetFoodAddVal();
                int soulAdd = GodBlessAction.Instance.GetSoulAddVal();
                int magicAdd = GodBlessAction.Instance.GetMagicAddVal();

                CurAdRole.AdRoleData = new AdventureRoleData()
                {
                    Soul = tempProDic[LeaderPro.Soul] + soulAdd,
                    MaxMp = tempProDic[LeaderPro.Mp] + magicAdd,
                    Mp = tempProDic[LeaderPro.Mp] + magicAdd,
                    TotalFoodCount = tempProDic[LeaderPro.FuZhong] + foodAdd,
                };
            }
            CurAdRole.Skeleton = View.Skeleton;
            CurAdRole.AdRoleData.DesRoleMageValue = View.DesRoleMageValue;
            CurAdRole.AdRoleData.DesFood = View.DesFood;
            CurAdRole.AdRoleData.DesSoul = View.DesSoul;
            CurAdRole.AdRoleData.SliderRoleMp = View.SliderRoleMp;

            //数据的保存与获取
            foreach (var adventureMover in CurAdRole.AdventureHeros)
            {
                string guid = adventureMover.Config.GuidId;
                int hp = adventureMover.Hp;
                CurAdRole.AdRoleData.StoreHerosHp.Add(guid, hp);
            }
            
            if (!CurAdRole.AdRoleData.OnGetProp.Contains(OnRoleGetProp))
            {
                CurAdRole.AdRoleData.OnGetProp.Add(OnRoleGetProp);
            }
        }

        /// <summary>
        /// Each prop the role gains plays the fly-to-button icon animation for that id.
        /// </summary>
        private void OnRoleGetProp(AdventureRoleData data,string id,int count)
        {
            DoGetPropAni(id);
        }

        /// <summary>
        /// UI slots are matched to heroes by position, and every hero is reset to Idle while its hp
        /// is shown.
        /// </summary>
        public void RefreshHeroInfo()
        {
            int index = -1;
            foreach (var heroMgr in CurAdRole.AdventureHeros)
            {
                index++;
                AdventureHeroItem heroItem = View.HeroItemsPlayer[index];
                heroItem.SliderHp.value = heroMgr.Hp;
                heroItem.DesHp.text = string.Format("{0}", heroMgr.Hp);
                heroMgr.State = HeroState.Idle;
            }
        }

        /// <summary>
        /// Rebuilds the party. Old hero managers are cleared and all slots hidden. Only stored
        /// adventure heroes the player still owns are kept, with level, equipment, runes and star
        /// copied from the owned record onto the stored object. Each kept hero fills the next slot,
        /// and its hp bar maximum is unit count times unit hp, so 5 units of 120 hp give 600. The
        /// manager receives heroData.Clone() along with the slot's count text and hp slider.
        /// </summary>
        public void InitHeroInfo()
        {
            foreach (var adventureMgr in CurAdRole.AdventureHeros)
            {
                adventureMgr.ClearData();
            }
            CurAdRole.AdventureHeros.Clear();
            foreach (var heroItem in View.HeroItemsPlayer)
            {
                heroItem.gameObject.SetActiveWhenNeeded(false);
            }
            List<Game.Model.HeroData> datas = StoryGameViewMgr.Instance.StoreAdventureHeros;
            List<Game.Model.HeroData> curDatas = new List<Game.Model.HeroData>();
            foreach (var hero in datas)
            {
                Game.Model.HeroData curLocalHeroData = GameGloble.Role.Hero.Find(p => p.GuidId == hero.GuidId);
                if (curLocalHeroData == null)
                {
                    continue;
                }
                hero.Lv = curLocalHeroData.Lv;
                hero.Equip1 = curLocalHeroData.Equip1;
                hero.Equip2 = curLocalHeroData.Equip2;
                hero.Rune1 = curLocalHeroData.Rune1;
                hero.Rune2 = curLocalHeroData.Rune2;
                hero.Star = curLocalHeroData.Star;
                curDatas.Add(hero);
            }
            
            int index = -1;
            foreach (var heroData in curDatas)
            {
                index++;
                AdventureHeroItem heroItem = View.HeroItemsPlayer[index];
                heroItem.gameObject.SetActiveWhenNeeded(true);

                Game.Model.HeroDefine heroDefine = new Game.Model.HeroDefine(heroData);
                heroItem.DesCount.text = string.Format("{0}", heroDefine.Data.Count);
                heroItem.DesName.text = string.Format("Lv.{0} {1}", heroDefine.Data.Lv, heroDefine.Name);
                heroItem.Id = string.Format("{0}", heroDefine.GuidId);
                heroItem.SliderHp.maxValue = heroDefine.Data.Count * heroDefine.Hp;
                heroItem.DesHp.text = string.Format("{0}", heroDefine.Data.Count * heroDefine.Hp);
                heroItem.SliderHp.value = heroItem.SliderHp.maxValue;

                GameObject resPath = Resources.Load<GameObject>("HeroRelation/" + heroDefine.ImageId);
                if (resPath != null)
                {
                    HeroRelation heroRelation = resPath.GetComponent<HeroRelation>();
                    heroItem.Skeleton.skeletonDataAsset = heroRelation.SkeletonDataAsset;
                    heroItem.Skeleton.gameObject.SetActive(false);
                    heroItem.Skeleton.Initialize(true);
                    heroItem.Skeleton.gameObject.SetActive(true);
                }
                Game.Model.HeroData heroDate = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == heroData.GuidId);
                heroData.Equip1 = heroDate.Equip1;
                heroData.Equip2 = heroDate.Equip2;
                heroData.Rune1 = heroDate.Rune1;
                heroData.Rune2 = heroDate.Rune2;

                AdventureHeroMgr heroMgr = new AdventureHeroMgr(heroData.Clone(), heroItem.DesCount, heroItem.SliderHp);
                heroMgr.SkeletonGraphic = heroItem.Skeleton;
                CurAdRole.AdventureHeros.Add(heroMgr);
            }
        }

        /// <summary>
        /// The settings button grants the title of the first RoleTitleFree entry to the role data.
        /// </summary>
        private void OpenSetting(GameObject obj)
        {
            if (LimitControl)
            {
                return;
            }
            RoleTitleFreeDefine curConfig = GameGloble.Data.RoleTitleFree[0];
            CurAdRole.AdRoleData.GetFreeTitle(curConfig.GuidId);
        }

        /// <summary>
        /// Opening the title view closes this one, which also stops the adventure scene from
        /// running until Open is called again.
        /// </summary>
        private void OpenTitleActivateView(GameObject obj)
        {
            if (LimitControl)
            {
                return;
            }
            AudioController.Play("open_window");
            TitleActivateViewMgr.Instance.Refresh();
            TitleActivateViewMgr.Instance.Open();
            Close();
        }
        
        /// <summary>
        /// Same pattern as the title view, for the magic book.
        /// </summary>
        private void OpenMagicView(GameObject obj)
        {
            if (LimitControl)
            {
                return;
            }
            AudioController.Play("open_window");
            MagicBookViewMgr.Instance.Refresh();
            MagicBookViewMgr.Instance.Open();
            Close();
        }

        #endregion

        #region 数据方法

        //计算食物消耗
        public int GetDayCostFood(int actionCount)
        {
            // Cost of a number of actions at the current per-action rate, so 4 actions at 13 food
            // each give 52. It also overwrites lastCostFood.
            return actionCount * GetActionCostFood();
        }

        /// <summary>
        /// Sums FoodCost times unit count over the living heroes. A hero costing 2 food with 5
        /// units plus one costing 1 food with 3 units gives 13 per action; dead heroes add nothing.
        /// </summary>
        private int GetActionCostFood()
        {
            lastCostFood = 0;
            foreach (var heroMgr in CurAdRole.AdventureHeros)
            {
                if (!heroMgr.IsDead)
                {
                    int count = heroMgr.Count;
                    int tempCost = heroMgr.Config.FoodCost*count;
                    lastCostFood += tempCost;
                }
            }
            return lastCostFood;
        }

        /// <summary>
        /// Deducts one action's food. Below 100, a low-food warning is logged once and stays silent
        /// until the stock is back at 100 or more. At zero or below, the stock is clamped to 0 and
        /// hunger damage applies; otherwise the hunger streak drops by one. For example, 105 food
        /// and a cost of 13 leave 92 and log the warning; the next action leaves 79 without a new
        /// message.
        /// </summary>
        public void CalculatFood()
        {
            if (StopCacalate!=null && StopCacalate())
            {
                return;
            }
            lastCostFood = GetActionCostFood();
            CurAdRole.AdRoleData.TotalFoodCount -= lastCostFood;
            if (CurAdRole.AdRoleData.TotalFoodCount < 100)
            {
                SetFoodLow();
            }
            else
            {
                SetFoodEnough();
            }
            if (CurAdRole.AdRoleData.TotalFoodCount <= 0)
            {
                CurAdRole.AdRoleData.TotalFoodCount = 0;
                OnHungry();
            }
            else
            {
                OnEnoughFood();
            }
        }

        //获得足够的食物
        private void OnEnoughFood()
        {
            // The hunger streak falls by one per fed action and never below zero, so hunger damage
            // eases back step by step instead of resetting.
            CurAdRole.AdRoleData.OnHungryCount--;
            CurAdRole.AdRoleData.OnHungryCount = Mathf.Max(0, CurAdRole.AdRoleData.OnHungryCount);
        }

        /// <summary>
        /// Latch that keeps the low-food warning from repeating until SetFoodEnough clears it.
        /// </summary>
        private bool _IsLowFood;
        private void SetFoodLow()
        {
            if (_IsLowFood)
            {
                return;
            }
            _IsLowFood = true;
            AddAdventureMessage("<color=orange>我们的食物不多了,希望在食物用完之前能完成任务</color>");
        }

        private void SetFoodEnough()
        {
            _IsLowFood = false;
        }

        //没有食物了
        public void OnHungry()
        {
            // Each hungry action raises the streak, then deals the streak times 3% of each living
            // hero's max hp, truncated. With max hp 600, the first hungry action deals 18 and the
            // second 36. Heroes that reach zero switch to Die, and when every hero is dead the
            // role's OnDie runs.
            AddAdventureMessage("<color=red>缺少食物,部队的体力正在流失...</color>");
            CurAdRole.AdRoleData.OnHungryCount ++;
            float dmgRate = 0.03f*CurAdRole.AdRoleData.OnHungryCount;
            foreach (var heroMgr in CurAdRole.AdventureHeros)
            {
                if (!heroMgr.IsDead)
                {
                    int dmg = (int)(heroMgr.Maxhp * dmgRate);
                    heroMgr.SubHp(dmg);
                    if (heroMgr.IsDead)
                    {
                        heroMgr.State = HeroState.Die;
                    }
                }
            }
            if (CurAdRole.AdventureHeros.All(p => p.IsDead))
            {
                CurAdRole.OnDie();
            }
        }

        public void OnRoleDie(AdventureRoleMgr role)
        {
            OnGameOver();
        }

        /// <summary>
        /// Reports the return to the server; on success it leaves for the story view. On failure
        /// the error is logged, and a retry dialog is offered only when the game is over; otherwise
        /// nothing further happens.
        /// </summary>
        public void BackToHome()
        {
            AdventureReturnRequest request=new AdventureReturnRequest()
            {
                LeaderId = CurAdRole.Data.GuidId,
            };
            NetMgr.AdventureReturnCmd.Send(request, (respone) =>
            {
                EscToStoryView();
            },(err)=>
            {
                Debug.LogError(string.Format("AdventureReturnCmd接口报错:{0}",err.Msg));
                if (!IsGameOver)
                {
                    return;
                }
                TipsViewMgr.Instance.ShowRoleGetProp(new List<AdCommonData>(), b =>
                {
                    BackToHome();
                }, "网络异常", "请求失败,点击重试");
            });
        }

        private void OnGameOver()
        {
            // Marks the role dead and sets IsGameOver, which locks input through LimitControl. The
            // music fades over 1.4 s, and the dialog's callback starts BackToHome.
            if (CurAdRole.State != HeroState.Die)
            {
                CurAdRole.State = HeroState.Die;
            }
            IsGameOver = true;
            AudioController.StopMusic(1.4f);
            AudioController.Play("fight_faile");
            TipsViewMgr.Instance.ShowRoleGetProp(new List<AdCommonData>(), b =>
            {
                BackToHome();
            }, "探索结束", "队伍在冒险中被团灭了");
        }

        //退出战棋之旅回到故事界面
        public void EscToStoryView()
        {
            // Leaves the adventure behind a 0.6 s fade. Fog is saved before
            // ClearAllAdLoadcalData(false), which deletes every other save of this stage but keeps
            // the fog. A won run checks the chapter description before opening the story view and
            // checking dialogs; any other exit opens the story view directly.
            LimitControl = true;
            HideEncounterEnemyState();

            CurMonsterMgr = null;
            CurBuildMgr = null;
            ScreenFadeMgr.Instance.FadeIn(0.6f, () =>
            {
                Close();
                AdventureSceneMgr.Instance.EscAdvantureGame();
                AdventureScene.Instance.EscAdvantureGame();
                StoreFogInfoToLoacal();
                ClearAllAdLoadcalData(false);

                if (!IsGameOver && IsWillWin)
                {
                    ChapterDesShowViewMgr.Instance.CheckFinishChapterDes((needShow) =>
                    {
                        AudioController.PlayMusic("Battle-Story");
                        StoryGameViewMgr.Instance.Open();
                        StoryGameViewMgr.Instance.Refresh();
                        ScreenFadeMgr.Instance.FadeOut(0.6f);
                        //检查对话
                        StoryGameViewMgr.Instance.CheckDialogInfo();
                    });
                }
                else
                {
                    AudioController.PlayMusic("Battle-Story");
                    StoryGameViewMgr.Instance.Open();
                    StoryGameViewMgr.Instance.Refresh();
                    ScreenFadeMgr.Instance.FadeOut(0.6f);
                }
            });
        }

        #endregion
        #region 战棋族昼夜的交替

        //交换位置
        private void ChangeDayNight()
        {
            // Day and night flip each time ActionCount reaches a multiple of DayNightPos.Count,
            // which must not be zero; with 6 positions the flips come at actions 6, 12, 18 and so
            // on. Nightfall logs a message and plays a sound when (DayCount + 2) % 3 is 0, as on
            // days 1, 4 and 7. Daybreak first adds a day, then plays its sound when (DayCount + 2)
            // % 6 is 0, as on days 4 and 10. Between flips, the sun or moon only moves along.
            if (AdMapInfo.ActionCount % View.DayNightPos.Count == 0)
            {
                View.ObjMoon.transform.localPosition = Vector3.zero;
                View.ObjSun.transform.localPosition = Vector3.zero;

                AdMapInfo.CurIsNight = !AdMapInfo.CurIsNight;
                if (AdMapInfo.CurIsNight)
                {
                    if ((AdMapInfo.DayCount + 2) % 3 == 0)
                    {
                        AudioController.Play("到晚上");
                        AddAdventureMessage("'入夜了,真想找个地方休息会'");
                    }
                    View.ObjMoon.SetActive(true);
                    View.ObjSun.SetActive(false);
                    OnEnterNight();
                }
                else
                {
                    AdMapInfo.DayCount++;
                    if ((AdMapInfo.DayCount + 2) % 6 == 0)
                    {
                        AudioController.Play("到白天");
                    }
                    View.ObjSun.SetActive(true);
                    View.ObjMoon.SetActive(false);
                    OnNewDay();
                }
                DoDayNightEffect(AdMapInfo.CurIsNight);
            }
            else
            {
                SetDayNightPosition();
            }
        }

        private void OnEnterNight()
        {
            foreach (var action in ActionEnterNight)
            {
                action?.Invoke();
            }
        }

        private void OnNewDay()
        {
            // Logs the day number, runs the new-day hooks and saves the fog.
            AddAdventureMessage(string.Format("新的一天开始了,我们度过了冒险的第{0}天", AdMapInfo.DayCount));
            foreach (var action in ActionNewDay)
            {
                action?.Invoke();
            }
            StoreFogInfoToLoacal();
        }

        /// <summary>
        /// Shows the sun by day and the moon by night, and slides it 20 units per action within the
        /// cycle. With 6 positions and ActionCount 8, the index is 2 and x is 40.
        /// </summary>
        public void SetDayNightPosition()
        {
            View.ObjSun.SetActiveWhenNeeded(!AdMapInfo.CurIsNight);
            View.ObjMoon.SetActiveWhenNeeded(AdMapInfo.CurIsNight);

            GameObject isUseObj = AdMapInfo.CurIsNight ? View.ObjMoon : View.ObjSun;

            int posCount = View.DayNightPos.Count;
            int posIndex = AdMapInfo.ActionCount % posCount;
            isUseObj.transform.localPosition = new Vector3(posIndex * 20, 0, 0);
        }

        private void DoDayNightEffect(bool isNight)
        {
            Color curColor = Color.white;
            if (isNight)
            {
                Game.Model.Race curRaceStatic = GameGloble.CurFightScene;
                Color temp = U3dFightMgr.Instance.NightColorsScene[(int) curRaceStatic];
            }
        }

        #endregion

        #region 冒险提示

        /// <summary>
        /// Appends a log line, prefixed with a newline unless it is the first, and keeps at most 11
        /// lines. A 12th line drops the oldest and strips newlines from the new first entry, so
        /// after 12 messages, messages 2 to 12 remain. The text is rebuilt from the list each time.
        /// </summary>
        public void AddAdventureMessage(string ms)
        {
            EventInfoList.Add(EventInfoList.Count == 0 ? ms : string.Format("\n{0}", ms));
            if (EventInfoList.Count > 11)
            {
                EventInfoList.RemoveAt(0);
                EventInfoList[0]=EventInfoList[0].Replace("\n","");
            }
            EventInfo.Clear();
            foreach (var msg in EventInfoList)
            {
                EventInfo.Append(msg);
            }
            View.DesEventInfo.text = EventInfo.ToString();
        }

        /// <summary>
        /// Replaces the shown text with the given lines without updating EventInfoList.
        /// </summary>
        private void AddAdventureMessage(List<string> ms)
        {
            EventInfo.Clear();
            foreach (var msg in ms)
            {
                EventInfo.Append(msg);
            }
            View.DesEventInfo.text = EventInfo.ToString();
        }

        /// <summary>
        /// Spawns a reward icon over the hero and queues it for the fly-to animation; the default
        /// target is the title button. The hero's world position is projected through the adventure
        /// camera to the screen and back through the camera captured at construction, which places
        /// the icon in that camera's space. The first queued icon starts the draining coroutine.
        /// </summary>
        public void DoGetPropAni(string id, GameObject moveToTarget=null)
        {
            if (moveToTarget == null)
            {
                moveToTarget = View.BtnTitle;
            }
            Vector3 heroScreenPos = AdventureSceneMgr.Instance.Camera.WorldToScreenPoint(AdventureSceneMgr.Instance.AdventureMover.transform.position);
            Vector3 heroWorldPos = Camera.ScreenToWorldPoint(heroScreenPos);

            GameObject temp = Object.Instantiate(View.ProPropItem);
            temp.transform.SetParent(View.transform,false);
            temp.transform.position = heroWorldPos;
            temp.gameObject.SetActiveWhenNeeded(false);
            temp.transform.SetAsLastSibling();
            UiSlot slot=temp.GetComponent<UiSlot>();
            ResMgr.Intance.SetSprite(slot.ImageIcon, id);
            _tempRewards.Add(temp);
            if (!DelayStartShow)
            {
                DelayStartShow = true;
                GameMgr.CoroutineMgr.Run(View.gameObject, DelayShowReward(moveToTarget));
            }
        }

        private IEnumerator DelayShowReward(GameObject moveTo)
        {
            // After 0.1 s, icons are taken from the front every 0.55 s. Each grows from 0.4 to
            // full size over 0.3 s with overshoot; then, after a 0.6 s delay, it flies to the
            // target over 0.8 s, punches it and is destroyed. Each icon takes 1.7 s, so several
            // are in flight at once. Icons queued while this runs are picked up, because the count
            // is checked on every loop.
            yield return new WaitForSeconds(0.1f);
            while (true)
            {
                
                if (_tempRewards.Count <= 0)
                {
                    break;
                }
                GameObject go = _tempRewards[0];
                go.transform.localScale = Vector3.one * 0.4f;
                go.SetActive(true);
                LeanTween.cancel(go);
                LeanTween.scale(go, Vector3.one, 0.3f).setEaseOutBack().setOnComplete(()=> {

                    LeanTween.move(go, moveTo.transform.position, 0.8f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                    {
                        PanelAnimationMgr.DoPuch(moveTo, 1.4f, 0.6f);
                        Object.Destroy(go);
                    }).setDelay(0.6f);
                });
                yield return new WaitForSeconds(0.55f);
                _tempRewards.Remove(go);
            }
            DelayStartShow = false;
        }

        #endregion

        #region 界干扰

        /// <summary>
        /// Switches the adventure camera to main and shows the view. The scene starts running only
        /// after a 0.1 s delay, whereas Close stops it immediately.
        /// </summary>
        public void Open()
        {
            CameraMgr.Instance.MakeAdventureCameraToMainCamera();
            View.gameObject.SetActiveWhenNeeded(true);
            LeanTween.delayedCall(0.1f, () =>
            {
                AdventureSceneMgr.Instance.IsRun = true;
            });
        }

        public void Close()
        {
            CameraMgr.Instance.MakeMainCameraToMainCamera();
            View.gameObject.SetActiveWhenNeeded(false);
            AdventureSceneMgr.Instance.IsRun = false;
        }
        #endregion

        #region 数据存储与更新

        /// <summary>
        /// Updates an event entry in memory only. getCount defaults to 0 and overwrites any count
        /// stored before. Unknown ids are logged and ignored.
        /// </summary>
        public void UpdateMapTaskInfo(string id,bool isFinish,int getCount=0)
        {
            AdMapEventData curData = AdMapEventInfo.MapEventStoreData.FirstOrDefault(p => p.GuidId == id);
            if (curData == null)
            {
                Debug.LogError(string.Format("更新了不存在的任务:{0}",id));
                return;
            }
            curData.IsFinish = isFinish;
            curData.GetTaskCount = getCount;
        }

        /// <summary>
        /// Copies a prop's flags into the store in memory; StorePropInfoToLoacal writes them to
        /// PlayerPrefs. Unknown ids are logged.
        /// </summary>
        public void UpdatePropInfo(AdventurePropMgr mgr)
        {
            string id = mgr.SystemId;
            AdPropData data = AdPropInfo.PropStoreData.FirstOrDefault(p => p.SystemId == id);
            if (data == null)
            {
                Debug.LogError(string.Format("保存道具信息出错,不存在id:{0}", id));
                return;
            }
            data.HasActivate = mgr.HasActivate;
            data.IsRemove = mgr.IsRemove;
        }
        /// <summary>
        /// The id must already be a key of BuildStoreData, or the dictionary indexer throws.
        /// InitBuild adds every non-empty building id.
        /// </summary>
        public void UpdateBuidInfo(AdventureBuildMgr mgr)
        {
            string id = mgr.SystemId;
            AdBuildInfo.BuildStoreData[id].HasVisit = mgr.HasVisit;
        }
       
        /// <summary>
        /// Copies a monster's position and flags into the stored data, matched by SystemId. Hp is
        /// not copied here.
        /// </summary>
        public void UpdateMonsterLoacalInfo(AdventureMonsterMgr monMgr)
        {
            string id = monMgr.SystemId;
            AdMonsterData monsterInfo = AdMonsterInfo.GetAllMonsterDatas().FirstOrDefault(p => p.SystemId == id);
            if (monsterInfo == null)
            {
                Debug.LogError(string.Format("保存怪物血量信息出错,不存在id:{0}", id));
                return;
            }
            monsterInfo.PosX = monMgr.PosX;
            monsterInfo.PosY = monMgr.PosY;
            monsterInfo.IsDead = monMgr.IsDead;
            monsterInfo.HasActivate = monMgr.HasActivate;
            monsterInfo.IsRemove = monMgr.IsRemove;
            monsterInfo.IsBeAttack = monMgr.IsBeAttack;
            monsterInfo.IsGetRewards = monMgr.IsGetRewards;
            monsterInfo.DieRoundCount = monMgr.DieRoundCount;
        }

        /// <summary>
        /// Fills the enemy panel. The attack button greys out for IsNeedFight monsters, all rows
        /// are hidden, and each living unit takes the next row in order. A row's Id is the unit's
        /// Id, which UpdateEnemyPanelHp and DoEnemyPanelHurt use to find it. Levels below 1 show as
        /// 1, skins follow the same rarity rule as GenerateMonSpine, and each unit's
        /// SkeletonGraphic is pointed at its row.
        /// </summary>
        public void UpdateEnemyPanelInfo(AdventureMonsterMgr monMgr)
        {
            View.BtnAttack.GetComponent<Image>().color = monMgr.IsNeedFight ? Color.grey :Color.white;
            var monsterInfos = monMgr.MonsterDatas;
            
            foreach (var heroItem in View.HeroItemsEnemy)
            {
                heroItem.gameObject.SetActiveWhenNeeded(false);
            }

            int index = -1;

            foreach (var monsterInfo in monsterInfos.Where(p=>!p.IsDead))
            {
                index++;
                AdventureHeroItem heroItem = View.HeroItemsEnemy[index];
                heroItem.gameObject.SetActiveWhenNeeded(true);
                heroItem.Id = monsterInfo.Id;
                heroItem.DesCount.text = string.Format("{0}", monsterInfo.Count);
                heroItem.DesHp.text = string.Format("{0}", monsterInfo.Hp);
                if (monsterInfo.Lv < 1)
                {
                    heroItem.DesName.text = string.Format("lv.1 {0}",monsterInfo.Config.Name);
                }
                else
                {
                    heroItem.DesName.text = string.Format("lv.{0} {1}", monsterInfo.Lv, monsterInfo.Config.Name);
                }
                heroItem.SliderHp.maxValue = monsterInfo.MaxHp;
                heroItem.SliderHp.value = monsterInfo.Hp;
                heroItem.DesHp.text = string.Format("{0}", monsterInfo.Hp);
                GameObject resPath = Resources.Load<GameObject>("HeroRelation/" + monsterInfo.Config.ImageId);
                if (resPath != null)
                {
                    HeroRelation heroRelation = resPath.GetComponent<HeroRelation>();
                    heroItem.Skeleton.skeletonDataAsset = heroRelation.SkeletonDataAsset;
                    if (monsterInfo.Config.ExName == "小怪")
                    {
                        string skin = "a";
                        switch (monsterInfo.Config.Rare)
                        {
                            case Rare.N:
                                skin = "a";
                                break;
                            case Rare.R:
                                skin = "b";
                                break;
                            case Rare.SR:
                                skin = "c";
                                break;
                        }
                        heroItem.Skeleton.initialSkinName = skin;
                    }
                    else
                    {
                        heroItem.Skeleton.initialSkinName = "";
                    }
                    heroItem.Skeleton.gameObject.SetActive(false);
                    heroItem.Skeleton.Initialize(true);
                    heroItem.Skeleton.AnimationState.SetAnimation(0, "Idle", true);
                    heroItem.Skeleton.gameObject.SetActive(true);
                }
                monsterInfo.SkeletonGraphic = heroItem.Skeleton;   //战棋族使用spine

            }
        }

        /// <summary>
        /// Sums the damage per struck unit into one popup and totals healing per attacker.
        /// Zero-damage entries are skipped before the miss check, so a miss shows only when its
        /// damage is non-zero. A row whose slider is already zero plays Die; others play Hurt, then
        /// Idle. Hits of 30 and 20 on one unit show a single 50, and recovery is totalled per
        /// attacker and passed to RecoverHpWithTarget.
        /// </summary>
        public void DoEnemyPanelHurt(List<HurtInfoSimple> dmgInfo)
        {
            //爆出本次触发的伤害值
            Dictionary<string, int> tempDic = new Dictionary<string, int>();
            Dictionary<string, int> recoverDic = new Dictionary<string, int>();
            foreach (var info in dmgInfo)
            {
                string roleHurtId = info.HurtId;
                int dmg = info.Damage;
                if (dmg == 0)
                {
                    continue;
                }
                AdventureHeroItem hero = View.HeroItemsEnemy.FirstOrDefault(p => p.Id == roleHurtId);
                if (info.IsMiss)
                {
                    FightHudMgr.ShowHurtText("Miss", hero.transform.position);
                    continue;
                }
                if (hero.SliderHp.value == 0)
                {
                    hero.Skeleton.AnimationState.SetAnimation(0, "Die", false);
                }
                else
                {
                    hero.Skeleton.AnimationState.SetAnimation(0, "Hurt", false);
                    hero.Skeleton.AnimationState.AddAnimation(0, "Idle", true, 0);
                }
                if (tempDic.ContainsKey(roleHurtId))
                {
                    tempDic[roleHurtId] += dmg;
                }
                else
                {
                    tempDic.Add(roleHurtId, dmg);
                }
                if (info.Recover>0)
                {
                    if (recoverDic.ContainsKey(info.AttackId))
                    {
                        recoverDic[info.AttackId] += info.Recover;
                    }
                    else
                    {
                        recoverDic.Add(info.AttackId, info.Recover);
                    }
                }
            }
            foreach (var info in tempDic)
            {
                AdventureHeroItem hero = View.HeroItemsEnemy.FirstOrDefault(p => p.Id == info.Key);
                FightHudMgr.ShowHurtText(info.Value, hero.transform.position);
            }
            foreach (var rec in recoverDic)
            {
                CurAdRole.RecoverHpWithTarget(rec.Key, rec.Value,true, false);
            }
        }

        /// <summary>
        /// Refreshes each unit's count, hp text and hp bar by matching its Id to a row. The rows
        /// must already exist from UpdateEnemyPanelInfo.
        /// </summary>
        public void UpdateEnemyPanelHp(List<AdventureMonsterData> monMgrMonsterDatas)
        {
            foreach (var monsterInfo in monMgrMonsterDatas)
            {
                AdventureHeroItem heroItem = View.HeroItemsEnemy.FirstOrDefault(p => p.Id == monsterInfo.Id);
                heroItem.DesCount.text = string.Format("{0}", monsterInfo.Count);
                heroItem.DesHp.text = string.Format("{0}", monsterInfo.Hp);
                heroItem.SliderHp.value = monsterInfo.Hp;
            }
        }

        /// <summary>
        /// Cross-fades the log and enemy panels, 0.32 s per phase, after killing running tweens.
        /// Showing fades both out, lifts the log to y -286 and fades both back in. Hiding fades
        /// both out, then returns the log to y -437 (the position ClearData uses), fades it in, and
        /// ends with the enemy panel inactive.
        /// </summary>
        public void ShowFightPanelAni(bool show)
        {
            View.CanvasGroupEvent.DOKill();
            View.CanvasGroupEnemyPanel.DOKill();
            if (show)
            {
                View.CanvasGroupEvent.DOFade(0, 0.32f);
                View.CanvasGroupEnemyPanel.DOFade(0, 0.32f).OnComplete(()=> {

                    View.CanvasGroupEvent.transform.localPosition = new Vector3(-110, -286, 0);
                    View.CanvasGroupEvent.DOFade(1, 0.32f).SetEase(Ease.Linear);
                    View.CanvasGroupEnemyPanel.gameObject.SetActiveWhenNeeded(true);
                    View.CanvasGroupEnemyPanel.DOFade(1, 0.32f).SetEase(Ease.Linear);
                });
            }
            else
            {
                View.CanvasGroupEnemyPanel.DOFade(0, 0.32f);
                View.CanvasGroupEvent.DOFade(0, 0.32f).OnComplete(()=> {
                    View.CanvasGroupEnemyPanel.gameObject.SetActiveWhenNeeded(true);
                    View.CanvasGroupEnemyPanel.DOFade(1, 0.32f).SetEase(Ease.Linear);
                    View.CanvasGroupEvent.transform.localPosition = new Vector3(-110, -437, 0);
                    View.CanvasGroupEvent.DOFade(1, 0.32f).SetEase(Ease.Linear);
                    View.CanvasGroupEnemyPanel.gameObject.SetActiveWhenNeeded(false);
                });
            }
        }

        /// <summary>
        /// Resets the in-memory save objects and deletes this stage's PlayerPrefs keys. When
        /// deleFog is false, fog is kept both in memory and in PlayerPrefs. The keys are built from
        /// CurAdRole, so this must run before the role is cleared.
        /// </summary>
        public void ClearAllAdLoadcalData(bool deleFog=true)
        {
            AdMapInfo = new AdMapInfo();
            AdMonsterInfo = new AdMonsterInfo();
            AdBuildInfo =new AdBuildInfo();
            AdMapEventInfo =new AdMapEventInfo();
            AdPropInfo =new AdPropInfo();

            if (deleFog)
            {
                AdFogInfo = new AdFogInfo();
            }
            if (PlayerPrefs.HasKey(KeyRoleInfo))
            {
                PlayerPrefs.DeleteKey(KeyRoleInfo);
            }
            if (PlayerPrefs.HasKey(KeyMapInfo))
            {
                PlayerPrefs.DeleteKey(KeyMapInfo);
            }
            if (PlayerPrefs.HasKey(KeyFogInfo) & deleFog)
            {
                PlayerPrefs.DeleteKey(KeyFogInfo);
            }
            if (PlayerPrefs.HasKey(KeyMonsterInfo))
            {
                PlayerPrefs.DeleteKey(KeyMonsterInfo);
            }
            if (PlayerPrefs.HasKey(KeyPropInfo))
            {
                PlayerPrefs.DeleteKey(KeyPropInfo);
            }
            if (PlayerPrefs.HasKey(KeyBuildInfo))
            {
                PlayerPrefs.DeleteKey(KeyBuildInfo);
            }
            if (PlayerPrefs.HasKey(KeyEventInfo))
            {
                PlayerPrefs.DeleteKey(KeyEventInfo);
            }
        }

        /// <summary>
        /// MapLog is set to the EventInfoList instance before serialising, so the saved log is the
        /// current capped list.
        /// </summary>
        public void StoreMapInfoToLoacal()
        {
            string key = KeyMapInfo;
            AdMapInfo.MapLog = EventInfoList;
            string val = JsonMapper.ToJson(AdMapInfo);
            PlayerPrefs.SetString(key, val);
        }

        /// <summary>
        /// Copies the fog component's values into AdFogInfo and saves them as JSON.
        /// </summary>
        public void StoreFogInfoToLoacal()
        {
            string key = KeyFogInfo;
            AdFogInfo.FogData = _fogOfWar.fogValues;
            string val = JsonMapper.ToJson(AdFogInfo);
            PlayerPrefs.SetString(key, val);
        }

        public void StorePropInfoToLoacal()
        {
            string key = KeyPropInfo;
            string val = JsonMapper.ToJson(AdPropInfo);
            PlayerPrefs.SetString(key, val);
        }

        public void StoreBuildInfoToLoacal()
        {
            string key = KeyBuildInfo;
            string val = JsonMapper.ToJson(AdBuildInfo);
            PlayerPrefs.SetString(key, val);
        }

        public void StoreMapEventInfoToLoacal()
        {
            string key = KeyEventInfo;
            string val = JsonMapper.ToJson(AdMapEventInfo);
            PlayerPrefs.SetString(key, val);
        }

        public void StoreAdRoleInfoToLoacal()
        {
            string key = KeyRoleInfo;
            string val = JsonMapper.ToJson(CurAdRole.AdRoleData);
            PlayerPrefs.SetString(key, val);
        }

        public void StoreAdMonsterInfoToLoacal()
        {
            string key = KeyMonsterInfo;
            string val = JsonMapper.ToJson(AdMonsterInfo);
            PlayerPrefs.SetString(key, val);
        }

        /// <summary>
        /// Returns null when nothing is saved, which InitProp treats as a fresh stage. The map,
        /// building, monster and role loaders follow the same rule.
        /// </summary>
        public AdPropInfo LoadPropInfo()
        {
            string key = KeyPropInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return null;
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdPropInfo>(val);
            return temp;
        }

        public AdBuildInfo LoadBuildInfo()
        {
            string key = KeyBuildInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return null;
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdBuildInfo>(val);
            return temp;
        }

        /// <summary>
        /// Unlike the other loaders, this returns an empty object rather than null when nothing is
        /// saved.
        /// </summary>
        public AdMapEventInfo LoadEventInfo()
        {
            string key = KeyEventInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return new AdMapEventInfo();
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdMapEventInfo>(val);
            return temp;
        }

        public AdMapInfo LoadMapInfo()
        {
            string key = KeyMapInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return null;
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdMapInfo>(val);
            return temp;
        }

        /// <summary>
        /// With no saved fog, nothing changes. Otherwise AdFogInfo is replaced and its values are
        /// pushed into the fog component.
        /// </summary>
        public void LoadFogInfo()
        {
            string key = KeyFogInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return;
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdFogInfo>(val);
            AdFogInfo = temp;
            _fogOfWar.fogValues = AdFogInfo.FogData;
        }

        public AdMonsterInfo LoadAdMonsterInfo()
        {
            string key = KeyMonsterInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return null;
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdMonsterInfo>(val);
            return temp;
        }
        
        public AdventureRoleData LoadAdRoleInfo()
        {
            string key = KeyRoleInfo;
            if (!PlayerPrefs.HasKey(key))
            {
                return null;
            }
            string val = PlayerPrefs.GetString(key);
            var temp = JsonMapper.ToObject<AdventureRoleData>(val);
            return temp;
        }

        #endregion
    }
}
