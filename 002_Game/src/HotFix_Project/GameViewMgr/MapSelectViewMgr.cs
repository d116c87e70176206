/*
 * Drives the pre-battle screen: it shows the player's team and the enemy lineup on a five-column
 * grid, picks and caches the race-specific fight scene, and starts a battle or a sweep through
 * network requests. Refresh is the entry point: it clears monster data, reads the formation, lays
 * out the player's heroes, then LoadCurScene shows the scene and lays out enemies for Normal or
 * Pvp mode. StoreFightHeros is shared state: RefreshPlayerInfo fills it, RefreshMapInfoP writes
 * each hero's ArenaFightPos, and StartFight copies it before sending the start and team requests.
 */
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project.Fight;
using HotFix_Project.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class MapSelectViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Assigned only by Init, so Init must run before any other code reads Instance.
        /// </summary>
        public static MapSelectViewMgr Instance;

        /// <summary>
        /// Same object as BaseView, typed so this class can reach the screen's own widgets.
        /// </summary>
        public MapSelectView View;
        /// <summary>
        /// Formation index kept in the range 0 to 3; ChangeTeam cycles it and RefreshTeamMode
        /// reloads it from GameGloble.LoacalTeamMode.
        /// </summary>
        public int TeamMode;
        public bool HasStart = false; //记录是否已经在战斗的状态了,防止重复点击
        public GameObject CurScene;
        /// <summary>
        /// Cache of instantiated fight scenes keyed by resource name such as "FightScene-Hum", so
        /// each race's scene is created once and then only toggled active.
        /// </summary>
        public Dictionary<string, GameObject> StoreFightScene = new Dictionary<string, GameObject>();

        /// <summary>
        /// Grid cell indices (x + y * 5) already taken by player pieces during the current
        /// RefreshMapInfoP pass; cleared at its start.
        /// </summary>
        private List<int> _tempStoreSeatP;
        /// <summary>
        /// Grid cell indices already taken by enemy pieces; cleared by ClearMapInfoE before each
        /// enemy layout.
        /// </summary>
        private List<int> _tempStoreSeatE;

        /// <summary>
        /// Current team in display order; replaced by fresh copies in StartFight, and its
        /// ArenaFightPos values are what StoreArenaTeamToServer sends.
        /// </summary>
        public List<HeroData> StoreFightHeros;

        /// <summary>
        /// Monsters of the current Normal stage, filled by RefreshMapInfoE and emptied by Clear and
        /// ClearMapInfoE.
        /// </summary>
        public List<HeroData> CurMonsterDatas;

        public static void Init(MapSelectView view)
        {
            Instance = new MapSelectViewMgr(view);
        }

        public MapSelectViewMgr(MapSelectView view)
        {
            this.View = view;
            BaseView = view;

            StoreFightHeros = new List<HeroData>();
            _tempStoreSeatP = new List<int>();
            _tempStoreSeatE = new List<int>();
            StoreFightScene = new Dictionary<string, GameObject>();
            CurMonsterDatas = new List<HeroData>();

            // Each button is bound once here; the lambdas capture this instance, so a second Init
            // binds the new manager while the old one stays reachable through those handlers only
            // if the view keeps them.
            EventTriggerListener.Get(View.BtnBack).onClick = GoBack;
            EventTriggerListener.Get(View.BtnEditor).onClick = GoEditor;
            EventTriggerListener.Get(View.BtnGoTavern).onClick = GoTavern;
            EventTriggerListener.Get(View.BtnMan).onClick = OnClickMan;
            EventTriggerListener.Get(View.BtnStart).onClick = OnClickStartFight;
            EventTriggerListener.Get(View.BtnClostYuanZhengMask).onClick = (go) => { CloseYuanZhengPanel(); };
            EventTriggerListener.Get(View.BtnChangeTeam).onClick = ChangeTeam;
            EventTriggerListener.Get(View.BtnQuickMore).onClick = QuickFightMore;
            // The normal-fight button inside the sweep panel closes that panel first, then runs
            // the same checks as a direct start.
            EventTriggerListener.Get(View.BtnNormalFight).onClick = (go) =>
            {
                GameExtension.SetActiveWhenNeeded(View.ObjPanelQuickFight.gameObject, false);
                StartFight();
            };

            // The grid is shown only while the button is held: press fades it in, release fades it
            // out.
            EventTriggerListener.Get(View.BtnShowGrid).onDown = (go) => { ShowMapGrid(true); };
            EventTriggerListener.Get(View.BtnShowGrid).onUp = (go) => { ShowMapGrid(false); };
        }

        /// <summary>
        /// Chooses between a normal start and the sweep panel for the selected boss.
        /// </summary>
        private void OnClickStartFight(GameObject obj)
        {
            var bossId = GameGloble.Role.CurBossId;

            // The "tutorialMan" boss skips the cleared-stage check and always starts a normal
            // fight.
            if (bossId== "tutorialMan")
            {
                StartFight();
                return;
            }

            //当前通关的小关数量 = 当前选中的Boss(targetBossGuid)  应该通关的Boss(currentBossGuid)
            var winCount = GameGloble.Role.GetWinCount(bossId);

             // Once every stage of this boss is won in Normal mode, the sweep panel opens instead;
             // for example with MaxBossStageCount 10 and winCount 10 the panel opens, with
             // winCount 9 the fight starts.
             if (winCount >= GameGloble.Data.GetGame().MaxBossStageCount && GameGloble.CurGameMode == GameMode.Normal)//如果本关小关全部通关
            {
                OpenYuanZhengPanel();
                return;
            }
            StartFight();
        }

        /// <summary>
        /// Opens the sweep panel and fills it with the combined reward of every stage belonging to
        /// the current boss.
        /// </summary>
        private void OpenYuanZhengPanel()
        {
            AudioController.Play("open_window");
            GameExtension.SetActiveWhenNeeded(View.ObjPanelQuickFight.gameObject, true);
            var bossId = GameGloble.Role.CurBossId;
            //获得该boss的所有关卡
            var allStageBossList = GameGloble.Data.Stage.Where(p => p.TavernManId == bossId) .ToList();
          
            //设置奖励信息
            var totalExp = 0;
            var totalCoin = 0;
            var totalHonor = 0;
            // Builds one semicolon-separated reward string: each stage's own Rewards text, then
            // the summed exp, coin and honor entries; two stages with Exp 10 and 20 give
            // "exp_30;".
            var reward = new System.Text.StringBuilder();
            foreach (var stageDefine in allStageBossList)
            {
                totalExp += stageDefine.Exp;
                totalCoin += stageDefine.Coin;
                totalHonor += stageDefine.Honor;
                reward.Append($"{stageDefine.Rewards};");
            }
            reward.Append($"exp_{totalExp};");
            reward.Append($"coin_{totalCoin};");
            reward.Append($"honor_{totalHonor};");
            var rewardInfos = FightHelp.GetRewardInfo(reward.ToString());

            // The final true argument is passed through to RefreshList unchanged; each slot
            // receives one parsed RewardItem.
            ViewHelper.RefreshList<UiSlot, RewardItem>(View.QuickFightRewards, rewardInfos, (UiSlot view, RewardItem data) =>
              {
                  view.DesCount.text = data.CountStr;
                  view.DesName.text = data.Name;
                  ResMgr.Intance.SetSprite(view.ImageIcon, data.ImageId);
                  // Every icon is first forced to 74 by 74.
                  view.ImageIcon.GetComponent<RectTransform>().sizeDelta = new Vector2(74f, 74f);
                  var rect = view.ImageIcon.sprite.rect;
                  // Sprites smaller than 80 in either dimension are shown at native size instead;
                  // a 64 by 64 sprite ends up 64 by 64, while a 128 by 128 one stays at 74 by 74.
                  if (rect.width < 80 || rect.height < 80)
                  {
                      view.ImageIcon.SetNativeSize();
                  }
              }, true);
        }

        private void CloseYuanZhengPanel()
        {
            AudioController.Play("close_panel");
            GameExtension.SetActiveWhenNeeded(View.ObjPanelQuickFight.gameObject, false);
        }

        /// <summary>
        /// Sweeps the current boss with the current team through one server request.
        /// </summary>
        private void QuickFightMore(GameObject obj)
        {
            // Requires at least 3 power, while a normal start only needs power above 0.
            if (GameGloble.Role.Power < 3)
            {
                TipsViewMgr.Instance.ShowFloatTips("体力不足", 2.4f);
                AudioController.Play("提示不足");
                return;
            }
            var heroIds = new List<string>();
            // Server ids come from the role's own hero records, matched by GuidId; the team
            // entries are not used for the id.
            foreach (var hero in StoreFightHeros)
            {
                var matchHero = GameGloble.Role.Hero.Find(p => p.GuidId == hero.GuidId);
                heroIds.Add(matchHero._id);
            }
            var bossId = GameGloble.Role.CurBossId;

            var request = new BattleSweepRequest()
            {
                BossGuid = bossId,
                HeroIds = heroIds
            };

            // Only a float tip and sound are shown on success; the panel stays open then, and is
            // closed only on error.
            NetMgr.BattleSweepCmd.Send(request, (respone) =>
            {
                TipsViewMgr.Instance.ShowFloatTips("成功扫荡,奖励已获得", 2.4f);
                AudioController.Play("buy_goods");
            }, (error) =>
            {
                TipsViewMgr.Instance.ShowFloatTips("抱歉,发生了未知错误,扫荡暂时无法进行", 2.4f);
                GameExtension.SetActiveWhenNeeded(View.ObjPanelQuickFight.gameObject, false);
            });
        }

        /// <summary>
        /// Cycles the formation 0, 1, 2, 3, 0; from 3, incrementing gives 4 and the modulo wraps it
        /// to 0.
        /// </summary>
        private void ChangeTeam(GameObject obj)
        {
            AudioController.Play("tap_button");
            TeamMode++;
            TeamMode = TeamMode % 4;
            // The global is updated first because both refresh calls read
            // GameGloble.LoacalTeamMode rather than TeamMode.
            GameGloble.LoacalTeamMode = (ZhenXing)(TeamMode);
            RefreshTeamMode();
            // Player pieces are laid out again so they move to the seats of the new formation.
            RefreshMapInfoP();
        }

        /// <summary>
        /// Fades the grid overlay and the occupied chess pieces together; true shows them, false
        /// hides them.
        /// </summary>
        public void ShowMapGrid(bool b)
        {
            var targetTime = 0.34f;
            // Pieces fade to 0.7 when showing and 0 when hiding, while the overlay itself goes to
            // 1 or 0.
            var targetAlpha = 0f;
            // Running tweens are killed first, so a quick press and release starts the new fade
            // from the current alpha instead of racing the old tween.
            View.CanvasGroupShowChess.DOKill();
            if (b)
            {
                targetAlpha = 0.7f;
                View.CanvasGroupShowChess.DOFade(1f, targetTime);
            }
            else
            {
                View.CanvasGroupShowChess.DOFade(0f, targetTime);
            }

            foreach (var item in View.MapChessP)
            {
                // Pieces whose icon sprite is named "empty" are skipped, so unused slots are left
                // as they are.
                if (item.ImageIcon.sprite.name != "empty")
                {
                    item.CanvasGroup.DOKill();
                    item.CanvasGroup.DOFade(targetAlpha, targetTime);
                }
            }
            foreach (var item in View.MapChessE)
            {
                if (item.ImageIcon.sprite.name != "empty")
                {
                    item.CanvasGroup.DOKill();
                    item.CanvasGroup.DOFade(targetAlpha, targetTime);
                }
            }
        }

        /// <summary>
        /// Empties only the monster list; player data and grid state are kept.
        /// </summary>
        public void Clear()
        {
            CurMonsterDatas.Clear();
        }

        /// <summary>
        /// Order matters: monsters are cleared and the player's team laid out before LoadCurScene,
        /// which lays out the enemies and shows the scene.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            Clear();
            RefreshTeamMode();
            RefreshPlayerInfo();
            LoadCurScene();
        }

        public void RefreshTeamMode()
        {
            TeamMode = (int)(GameGloble.LoacalTeamMode);
            // Shows "自定义" for the 自定义阵型 value, otherwise "阵型" followed by the numeric formation,
            // such as "阵型2".
            View.DesTeamMode.text = GameGloble.LoacalTeamMode == ZhenXing.自定义阵型 ? "自定义" : $"阵型{TeamMode}";
        }

        /// <summary>
        /// Rebuilds the team list from the local team data, flags those heroes on the role, fills
        /// the team slots, and places the pieces on the grid.
        /// </summary>
        public void RefreshPlayerInfo()
        {
             foreach (var item in View.TeamerItems)
            {
                item.Clear();
            }
            // The result replaces StoreFightHeros, so any ArenaFightPos set on the previous list
            // is lost until RefreshMapInfoP runs below.
            StoreFightHeros = FightHelp.GetLocalTeamHeros(GameGloble.CurGameMode, Race.Hum);
            foreach (var heroData in StoreFightHeros)
            {
                // Role heroes not found by GuidId are skipped; found ones get InTeamIndex 1 and
                // the team's SetBoss flag.
                var playerHeroData = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == heroData.GuidId);
                if (playerHeroData != null)
                {
                    playerHeroData.InTeamIndex = 1;
                    playerHeroData.SetBoss = heroData.SetBoss;
                }
            }
            var minions = StoreFightHeros.Where(p => !p.SetBoss).ToList();

            // The boss always takes slot 0; if no hero is flagged, slot 0 stays cleared.
            var hero = StoreFightHeros.FirstOrDefault(p => p.SetBoss);
            if (hero != null)
            {
                RefreshTeamItem(View.TeamerItems[0], hero);
            }
            var index = 0;
            // Minions fill slots 1, 2, and so on in list order, so the minion count must stay
            // below the number of TeamerItems.
            foreach (var minion in minions)
            {
                index++;
                RefreshTeamItem(View.TeamerItems[index], minion);
            }

            RefreshMapInfoP();
        }

        /// <summary>
        /// Shows a hero's icon and, in non-Pvp modes, its count; a null hero only clears the
        /// monster list.
        /// </summary>
        public void RefreshTeamItem(MapSelectItem item, HeroData data)
        {
            if (data == null)
            {
                Clear();
                return;
            }
           var config = new HeroDefine(data);
            var quality = config.Rare;
            var imageIcon = config.ImageId;
            ResMgr.Intance.SetSprite(item.Icon, imageIcon);

            // Counts above 1 read as "x3" and similar; a count of 0 or 1 shows nothing.
            item.DesCount.text = data.Count>1 ? $"x{data.Count}" : "";
            // In Pvp the count is always hidden, since StartFight sets every Pvp hero to its
            // maximum count.
            if (GameGloble.CurGameMode == GameMode.Pvp)
            {
                item.DesCount.text = "";
            }
        }

        /// <summary>
        /// Places each team hero's piece on the first free grid cell among its candidate seats and
        /// records that cell in ArenaFightPos.
        /// </summary>
        public void RefreshMapInfoP()
        {
            // Clearing the occupied list and blanking every piece first means heroes removed since
            // the last call leave no stale icon or seat.
            _tempStoreSeatP.Clear();
            foreach (var item in View.MapChessP)
            {
                ResMgr.Intance.SetEmpty(item.ImageIcon);
                ResMgr.Intance.SetEmpty(item.ImageType);
            }

            var currUserArenaTeam = FightHelp.GetUserDefinedZhenXing();

            // Hero i always uses piece i, so the team size must not exceed MapChessP.
            var index = -1;
            foreach (var fightHero in StoreFightHeros)
            {
                index++;
                var item = View.MapChessP[index];
                var character = fightHero.Character;
                ResMgr.Intance.SetSprite(item.ImageIcon, $"{character}");
                ResMgr.Intance.SetSprite(item.ImageType, $"word{character}");
                item.ImageIcon.SetNativeSize();

                // Candidate seats come from the hero and the chosen formation, tried in list
                // order.
                var targetSeatList = FightConst.GetMyPosSeat(fightHero, GameGloble.LoacalTeamMode);
             
                //如果是自定义的位置 --> 优先把服务器的位置设置到该位置上
                if (GameGloble.LoacalTeamMode == ZhenXing.自定义阵型)
                {
                    // Custom-formation seats are read by the same index as the hero, so the custom
                    // list must have at least as many entries as the team.
                    var tagetSeat = currUserArenaTeam[index];
                    targetSeatList.Insert(0, tagetSeat);
                }

                foreach (var pos in targetSeatList)
                {
                    // Grid cells are numbered row by row with five columns: seat (3, 2) becomes 3
                    // + 2 * 5 = 13, which indexes MapShow.
                    var index2 = (int)(pos.x + pos.y * 5);
                    // If two heroes share a first choice such as cell 11, the later hero falls
                    // through to its next candidate.
                    if (!_tempStoreSeatP.Contains(index2))
                    {
                        FightUiBlank mapBlank = View.MapShow[index2];
                        item.transform.position = mapBlank.transform.position;
                        _tempStoreSeatP.Add(index2);
                        // When every candidate is taken, the piece keeps its previous position and
                        // ArenaFightPos is not updated.
                        fightHero.ArenaFightPos = index2;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the enemy header for a Normal stage: boss name, stage progress and portrait.
        /// </summary>
        public void RefreshEnemyBossInfo()
        {
            var bossId = GameGloble.Role.CurBossId;
            var config = GameGloble.TavernConfigs.FirstOrDefault(p => p.GuidId == bossId);
            if (config == null)
            {
                Debug.LogError($"找不到配置bossId:{bossId}");
                // An unknown boss id logs an error and falls back to the first tavern config so
                // the header still renders.
                config = GameGloble.TavernConfigs[0];
            }

            var name = FightHelp.GetBossName(config.ImageId, false);
            // A positive Num prefixes the name with an orange rich-text tag, so a Num of 3 reads
            // "(3号Boss)" before the name.
            if (config.Num>0)
            {
                name = $"<color=orange>({config.Num}号Boss)</color>{name}";
            }
            var stage = GameGloble.Role.CurWinCount;
            // Shows "通关" once the win count reaches MaxBossStageCount, otherwise the count itself.
            View.DesStage.text = stage>= GameGloble.Data.GetGame().MaxBossStageCount? "通关" : $"{stage}";
            View.DesManName.text = name;
            ResMgr.Intance.SetSprite(View.IconMan, config.ImageId);

            foreach (Image item in View.Levels)
            {
                ResMgr.Intance.SetEmpty(item);
            }
        }

        /// <summary>
        /// 刷新Pvp模式下的敌人的信息
        /// </summary>
        public void RefreshEnemyPvpInfo()
        {
            var opp = ArenaViewMgr.Instance.CurOpponent;
            View.DesStage.text = "";
            // Falls back to the numeric UserId when the opponent has no nickname.
            View.DesManName.text = string.IsNullOrEmpty(opp.NickName) ? opp.UserId+"" : opp.NickName;
            ResMgr.Intance.SetSprite(View.IconMan, opp.Icon);
            foreach (Image item in View.Levels)
            {
                ResMgr.Intance.SetEmpty(item);
            }
        }

        /// <summary>
        /// Resets all enemy-side state before a new enemy layout, including CurMonsterDatas.
        /// </summary>
        private void ClearMapInfoE()
        {
            CurMonsterDatas.Clear();
            _tempStoreSeatE.Clear();
            foreach (var item in View.MapChessE)
            {
                ResMgr.Intance.SetEmpty(item.ImageIcon);
                ResMgr.Intance.SetEmpty(item.ImageType);
            }
        }

        /// <summary>
        /// Lays out the Pvp opponent's heroes, preferring the positions the opponent saved when any
        /// were saved.
        /// </summary>
        public void RefreshMapPvpInfoE()
        {
            ClearMapInfoE();
            var heros = FightHelp.GetPvpHeros(ArenaViewMgr.Instance.CurOpponent);
            var enemyPoss = new List<Vector2>();

            // Saved positions are used only when at least one hero has a non-zero ArenaFightPos;
            // otherwise enemyPoss stays empty and only default seats are used.
            if (!heros.All(p => p.ArenaFightPos == 0))
            {
                foreach (var hero in heros)
                {
                    var oldPos = new Vector2(hero.ArenaPosX, hero.ArenaPosY);
                    // ArenaPosX and ArenaPosY are mirrored to the enemy side by SeatToEnemy before
                    // use.
                    var newEnterPos = FightConst.SeatToEnemy(oldPos);
                    enemyPoss.Add(newEnterPos);

                    Debug.LogError($"玩家有设置位置:原来位置{oldPos}  转换位置:{newEnterPos}");
                }
            }

            var index = -1;
            foreach (var fightHero in heros )
            {
                index++;
                var item = View.MapChessE[index];
                var character = fightHero.Character;
                ResMgr.Intance.SetSprite(item.ImageIcon, $"{character}");
                ResMgr.Intance.SetSprite(item.ImageType, $"word{character}");
                item.ImageIcon.SetNativeSize();

                // Default seats always use 平衡阵型 for opponents, then are mirrored to the enemy
                // side.
                var targetSeatList = FightConst.GetMyPosSeat(fightHero, ZhenXing.平衡阵型);
                //使用敌方的位置
                targetSeatList = FightConst.SeatToEnemy(targetSeatList);

                //如果Pvp中,敌人有设置自己的位置==>优先插入敌人
                if (enemyPoss.Count >= heros.Count)
                {
                    var tagetSeat = enemyPoss[index];
                    if (FightHelp.CheckEnemySeat(tagetSeat) )
                    {
                        targetSeatList.Insert(0, tagetSeat);
                    }
                }
                foreach (var pos in targetSeatList)
                {
                    // A zero seat is skipped and never occupies cell 0.
                    if (pos == Vector2.zero) continue;
                    var index2 = (int)(pos.x + pos.y * 5);
                    if (!_tempStoreSeatE.Contains(index2))
                    {
                        FightUiBlank mapBlank = View.MapShow[index2];
                        item.transform.position = mapBlank.transform.position;
                        _tempStoreSeatE.Add(index2);
                        // Unlike the player layout, enemy pieces do not record their chosen cell
                        // on the hero.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lays out Normal-stage monsters from the current stage config, preferring the stage's
        /// fixed entry positions.
        /// </summary>
        public void RefreshMapInfoE()
        {
            ClearMapInfoE();
            var mapDefine = FightHelp.GetStageConfig();
            var enemyEnterList = new List<Vector2>()//敌方原来在右边 入场后会自动移动到左边的站位
            {
                new Vector2(mapDefine.PosMonster0[0],mapDefine.PosMonster0[1]),
                new Vector2(mapDefine.PosMonster1[0],mapDefine.PosMonster1[1]),
                new Vector2(mapDefine.PosMonster2[0],mapDefine.PosMonster2[1]),
                new Vector2(mapDefine.PosMonster3[0],mapDefine.PosMonster3[1]),
                new Vector2(mapDefine.PosMonster4[0],mapDefine.PosMonster4[1]),
                new Vector2(mapDefine.PosMonster5[0],mapDefine.PosMonster5[1]),
            };

            // Replaces the monster list with the stage's monsters before they are flagged and
            // placed.
            CurMonsterDatas = FightHelp.GetStageMonster(mapDefine);


            var index = -1;
            // A non-empty first monster entry marks the first placed monster as the boss.
            var hasBoss = !string.IsNullOrEmpty(mapDefine.Monsters[0]);
            foreach (var monsterData in CurMonsterDatas)
            {
                index++;
                // Only the first six monsters are shown, matching the six entry positions and
                // indices 0 to 5.
                if (index <= 5)
                {
                    var item = View.MapChessE[index];
                    if (hasBoss && index == 0)
                    {
                        monsterData.SetBoss = true;
                    }
                    // Stage modes above 2 fall back to formation 0, so only formations 0 to 2
                    // drive monster seats.
                    var mode = (int)(mapDefine.Mode);
                    if (mode>2)
                    {
                        mode = 0;
                    }   

                    var targetSeats = FightConst.GetMyPosSeat(monsterData, (ZhenXing)mode);
                    targetSeats = FightConst.SeatToEnemy(targetSeats);

                    var tagetSeat= enemyEnterList[index];
                    // The stage's entry position goes first only if CheckEnemySeat accepts it;
                    // otherwise the mirrored formation seats are used alone.
                    if (FightHelp.CheckEnemySeat(tagetSeat))
                    {
                        targetSeats.Insert(0, tagetSeat);
                    }

                    var character = monsterData.Character;
                    ResMgr.Intance.SetSprite(item.ImageIcon, $"{character}");
                    ResMgr.Intance.SetSprite(item.ImageType, $"word{character}");
                    item.ImageIcon.SetNativeSize();

                    foreach (var pos in targetSeats)
                    {
                        if (pos == Vector2.zero) continue; //如果查到的结果是0,表明是错误数据
                        var index2 = (int)(pos.x + pos.y * 5);
                        if (!_tempStoreSeatE.Contains(index2))
                        {
                            FightUiBlank mapBlank = View.MapShow[index2];
                            item.transform.position = mapBlank.transform.position;
                            _tempStoreSeatE.Add(index2);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the previous scene, picks the race for the current mode, shows that race's cached
        /// or new scene, then lays out the enemy side.
        /// </summary>
        public void LoadCurScene()
        {
            if (CurScene != null)
            {
                GameExtension.SetActiveWhenNeeded(CurScene, false);
            }

            // Race defaults to Hum, so any other mode, or an unknown race string in Normal mode,
            // uses the Hum scene.
            Race race = Race.Hum;
            if (GameGloble.CurGameMode==GameMode.Normal)
            {
                var config = new TavernDefine(GameGloble.Role.CurBossId);
                switch (config.Race)
                {
                    case "人族":
                        race = Race.Hum;
                        break;
                    case "精灵":
                        race = Race.Night;
                        break;
                    case "不死":
                        race = Race.UnDead;
                        break;
                    case "恶魔":
                        race = Race.Demon;
                        break;
                    default:
                        race = Race.Hum;
                        break;
                }
            }
            if(GameGloble.CurGameMode== GameMode.Pvp)
            {
                // In Pvp the opponent's race decides the scene.
                race = ArenaViewMgr.Instance.CurOpponent.Race;
            }
            GameGloble.CurFightScene = race;
            var resName = $"FightScene-{race}";

            // A cached scene is reused with its current local position; only a newly created one
            // is parented under the scene table and placed at zero.
            if (StoreFightScene.ContainsKey(resName))
            {
                CurScene = StoreFightScene[resName];
            }
            else
            {
                // Resources.Load returns null for a missing "FightScene-{race}" prefab, and
                // Instantiate then fails before anything is cached.
                var go = GameObject.Instantiate(Resources.Load<GameObject>(resName));
                CurScene = go;
                CurScene.transform.SetParent(U3dFightMgr.Instance.ObjFightSceneTable.transform);
                CurScene.transform.localPosition = Vector3.zero;
                StoreFightScene.Add(resName, CurScene);
            }
            GameExtension.SetActiveWhenNeeded(CurScene, true);
            U3dFightMgr.Instance.ObjFightSceneBg.SetActive(true);

            // Enemy layout depends on the mode; other modes show the scene with the enemy side
            // untouched.
            if (GameGloble.CurGameMode == GameMode.Normal)
            {
                RefreshMapInfoE();
                RefreshEnemyBossInfo();
            }
            if (GameGloble.CurGameMode == GameMode.Pvp)
            {
                RefreshMapPvpInfoE();
                RefreshEnemyPvpInfo();
            }
          
        }

        /// <summary>
        /// Shows the scene for a given race with the same cache as LoadCurScene, but neither hides
        /// the previous scene nor refreshes the enemy side.
        /// </summary>
        public void LoadScene(Race race)
        {
            Race race2 = race;

            GameGloble.CurFightScene = race2;
            var resName2 = $"FightScene-{race2}";

            if (StoreFightScene.ContainsKey(resName2))
            {
                CurScene = StoreFightScene[resName2];
            }
            else
            {
                var go = GameObject.Instantiate(Resources.Load<GameObject>(resName2));
                CurScene = go;
                CurScene.transform.SetParent(U3dFightMgr.Instance.ObjFightSceneTable.transform);
                CurScene.transform.localPosition = Vector3.zero;
                StoreFightScene.Add(resName2, CurScene);
            }
            GameExtension.SetActiveWhenNeeded(CurScene, true);
            U3dFightMgr.Instance.ObjFightSceneBg.SetActive(true);
        }

        /// <summary>
        /// Fades to black over 0.4 s, loads the scene when the fade finishes, then starts a 0.6 s
        /// fade back after 1 s.
        /// </summary>
        public void FadeLoadScene()
        {
            ScreenFadeMgr.Instance.FadeIn(0.4f, LoadCurScene);
            LeanTween.delayedCall(1f, () => { ScreenFadeMgr.Instance.FadeOut(0.6f); });
        }

        /// <summary>
        /// Reopening clears HasStart, so a battle can be started again after returning to this
        /// screen.
        /// </summary>
        public override void Open()
        {
            base.Open();
            HasStart = false;
            GameExtension.SetActiveWhenNeeded(View.gameObject, true);
            GameExtension.SetActiveWhenNeeded(U3dFightMgr.Instance.ObjFightSceneBg, true);
        }

        /// <summary>
        /// Hides the current scene and the shared background along with the view.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            if (CurScene != null)
            {
                GameExtension.SetActiveWhenNeeded(CurScene, false);
            }
            GameExtension.SetActiveWhenNeeded(U3dFightMgr.Instance.ObjFightSceneBg, false);
        }

        private void GoBack(GameObject obj)
        {
            // Back is ignored while a battle start is pending.
            if (HasStart) return;
            Close(null);
            // Returns to the arena screen when it is marked open, otherwise to a refreshed main
            // screen.
            if (Game.GameGloble.ArenakViewIsOpen)
            {
                ArenaViewMgr.Instance.Open();
                return;
            }
            MainViewMgr.Instance.Refresh();
            MainViewMgr.Instance.Open();
        }

        /// <summary>
        /// Hides this view without Close and moves the scene to x = 10 instead of deactivating it,
        /// so it is out of sight behind the editor.
        /// </summary>
        private void GoEditor(GameObject obj)
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, false);
            if (CurScene!=null)
            {
                CurScene.transform.localPosition = new Vector3(10, 0, 0);
            }
            EditorTeamViewMgr.Instance.Refresh();
            EditorTeamViewMgr.Instance.Open();
        }

        /// <summary>
        /// Same hand-off as GoEditor, but to the tavern screen.
        /// </summary>
        private void GoTavern(GameObject obj)
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, false);
            if (CurScene != null)
            {
                CurScene.transform.localPosition = new Vector3(10, 0, 0);
            }
            TavernViewMgr.Instance.Refresh();
            TavernViewMgr.Instance.Open();
        }

        private void OnClickMan(GameObject obj)
        {
        }

        /// <summary>
        /// Validates the team and power, copies the team from the role's current hero data, and
        /// sends the mode's start request.
        /// </summary>
        private void StartFight()
        {
            if (StoreFightHeros.Count == 0)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("至少上阵一名英雄", 2.4f);
                return;
            }
            if (GameGloble.Role.Power <= 0)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("体力不足", 2.4f);
                return;
            }

            // This is checked after the hero and power checks, so those tips still show while a
            // battle is starting. A failed start request clears the flag; Open clears it
            // again.
            if (HasStart) return;
            HasStart = true;

            AudioController.Play("startFight",0.7f);
            View.FxStart.Play();

            var mapDefine = FightHelp.GetStageConfig();
            string stageId = mapDefine.GuidId;
            List<BattleEntity> battles = new List<BattleEntity>();
            var newStoreFightHeros = new List<HeroData>();
            // Each copy takes level, count, exp, star, equipment and runes from the role's record,
            // but keeps SetBoss and ArenaFightPos from the team entry.
            foreach (var hero in StoreFightHeros)
            {
                var newHero = new HeroData(hero.GuidId);
                var playerHero = GameGloble.Role.Hero.Find(p => p.GuidId == hero.GuidId);
                newHero._id = playerHero._id;
                newHero.Lv = playerHero.Lv;
                newHero.Count = playerHero.Count;
                newHero.CurExp = playerHero.CurExp;
                newHero.Star = playerHero.Star;
                newHero.Equip1 = playerHero.Equip1;
                newHero.Equip2 = playerHero.Equip2;
                newHero.Rune1 = playerHero.Rune1;
                newHero.Rune2 = playerHero.Rune2;
                newHero.SetBoss = hero.SetBoss;
                newHero.ArenaFightPos = hero.ArenaFightPos;
                if (GameGloble.CurGameMode == GameMode.Pvp)
                {
                    //聚义厅pvp模式 数量最大
                    var config = new HeroDefine(hero.GuidId);
                    // Pvp copies always fight at the hero's maximum recruit count, ignoring the
                    // owned count.
                    newHero.Count = config.MaxRecruitCount;
                }
                newStoreFightHeros.Add(newHero);

                var battleEntity = new BattleEntity();
                // Battle entities are built from the team entry, not the fresh copy.
                battleEntity.HeroId = hero._id;
                // Counts below 1 are raised to 1, so a hero with Count 0 is sent with BattleCount
                // 1.
                var battleCount = Mathf.Max(1, hero.Count);
                battleEntity.BattleCount = battleCount;
                battles.Add(battleEntity);
            }
            // Replacing the list after the loop means later reads, including
            // StoreArenaTeamToServer, see the copies.
            StoreFightHeros = newStoreFightHeros;

            switch (GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    {
                        var cmd = new BattleStartRequest()
                        {
                            StageId = stageId,
                            BattleEntities = battles,
                        };
                        NetMgr.BattleStartCmd.Send(cmd, (respone) =>
                        {
                            // The server's battle id is stored before the fight scene is loaded.
                            GameGloble.BattleGuid = respone.BattleGuid;
                            LoadFightScene();
                        }, (error) =>
                        {
                            HasStart = false;
                        });
                        // In Normal mode the team is sent to the server only while the arena
                        // battle total is 0; this request is sent without waiting for the start
                        // reply.
                        if (GameGloble.Role.ArenaBattleTotalCount == 0)
                        {
                            StoreArenaTeamToServer();
                        }
                    }
                    break;
                case GameMode.Pvp:
                    {
                        //开始PVP战斗
                        var target = ArenaViewMgr.Instance.CurOpponent;
                        var cmd = new ArenaBattleStartRequest()
                        {
                            TargetOpponentGuid = $"{target.UserGuid}",
                        };

                        NetMgr.ArenaBattleStartCmd.Send(cmd, (respone) =>
                        {
                            LoadFightScene();
                        }, (error) =>
                        {
                            // A failed arena start clears the flag, so the player can try
                            // again.
                            HasStart = false;
                        });
                        // In Pvp the team and positions are always sent, right after the start
                        // request and without waiting for its reply.
                        StoreArenaTeamToServer();
                        break;
                    }

            }
        }

        /// <summary>
        /// Sends each team hero's GuidId and grid cell, the values RefreshMapInfoP wrote to
        /// ArenaFightPos; the reply is ignored.
        /// </summary>
        private void StoreArenaTeamToServer()
        {
            var team = new List<ArenaTeamMember>();
            foreach (var item in StoreFightHeros)
            {
                var member = new ArenaTeamMember()
                {
                    HeroId = item.GuidId,
                    PosIndex = item.ArenaFightPos
                };
                team.Add(member);
            }
            var cmd = new ArenaSetTeamRequest()
            {
                Team = team,
            };
            NetMgr.ArenaSetTeamCmd.Send(cmd, (respone) =>
            {

            });
        }

        /// <summary>
        /// Fades to black over 0.6 s, then switches to the fight view; the optional callback runs
        /// first inside the fade callback.
        /// </summary>
        public void LoadFightScene(Action finishIn = null)
        {
            ScreenFadeMgr.Instance.FadeIn(0.6f, () =>
            {
                finishIn?.Invoke();
                var fightSceneBg = U3dFightMgr.Instance.ObjFightSceneBg;
                // The shared background is reset to full scale and a fixed offset for the fight
                // view.
                fightSceneBg.transform.localScale = Vector3.one;
                fightSceneBg.transform.localPosition = new Vector3(0, -1.24f);
                View.gameObject.SetActive(false);

                // The fight view is refreshed and the fight logic initialised before the view
                // opens.
                FightViewMgr.Instance.Refresh();
                FightMainMgr.Instance.Init();

                FightViewMgr.Instance.Open();
            });
            // The fade back starts after 1.2 s, which leaves the 0.6 s fade in time to finish
            // first.
            LeanTween.delayedCall(1.2f, () => { ScreenFadeMgr.Instance.FadeOut(0.6f); });
        }
    }
}
