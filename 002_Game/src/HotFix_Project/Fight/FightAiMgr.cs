/*
 * Drives computer-controlled turns on a grid battle board: heroes are registered into a player
 * list or an enemy list, DoAiAction picks one ready hero per call, and AiAction decides which
 * blank that hero moves to and sometimes which enemy it targets. DoAiAction stops while a hero is
 * acting or the game is won or lost, then hands over to the fastest living hero that has not ended
 * its round. AiAction refreshes the hero's path and target data through FightHelp, tries
 * mode-specific shortcuts, then uses NormalMove, AttackMove or DefenseMove. These strategies share
 * helpers that rank candidate blanks by FightHelp.GetBlankDicVal, with king seats at (2,0) for the
 * player side and (2,8) for the enemy side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using Game.Model;
using UnityEngine;

namespace HotFix_Project.Fight
{
    public class FightAiMgr
    {
        /// <summary>
        /// Backing field for the singleton, created on first read of Instance and kept for the rest
        /// of the run.
        /// </summary>
        private static FightAiMgr _instance;
        public static FightAiMgr Instance => _instance ?? (_instance = new FightAiMgr());

        /// <summary>
        /// Heroes whose FightHeroData.IsPlayer was true when registered; only these are candidates
        /// for DoPlayerAi.
        /// </summary>
        public List<FightHeroMgr> TeamPlayerAi = new List<FightHeroMgr>();
        /// <summary>
        /// All other registered heroes; DoEnemyAi filters null entries out of this list before
        /// using it.
        /// </summary>
        public List<FightHeroMgr> TeamEnemyAi = new List<FightHeroMgr>();

        /// <summary>
        /// Empties both registries, so heroes must be registered again through RegisterAiAction
        /// before DoAiAction can select them.
        /// </summary>
        public void Clear()
        {
            TeamPlayerAi.Clear();
            TeamEnemyAi.Clear();
        }
    
        /// <summary>
        /// Sorts a hero into one team list by IsPlayer at the moment of the call; a hero registered
        /// twice appears twice.
        /// </summary>
        public void RegisterAiAction(FightHeroMgr mgr)
        {
            if (mgr.FightHeroData.IsPlayer)
            {
                TeamPlayerAi.Add(mgr);
                return;
            }
            TeamEnemyAi.Add(mgr);
        }

        /// <summary>
        /// 仅针对非玩家操作时的Ai行为
        /// </summary>
        public void DoAiAction()
        {
            // Only one hero may act at a time, so nothing is scheduled while another hero's action
            // is still running.
            if (FightMainMgr.Instance.OneHeroIsDoing) return;
            if (FightMainMgr.Instance.GameWin) return;
            if (FightMainMgr.Instance.GameLost) return;
            var autoFight = FightMainMgr.Instance.AutoFight;
            var isPlayer = FightMainMgr.Instance.CurIsPlayerPhase;
            // In the player phase the AI acts only when AutoFight is on; with AutoFight off the
            // player phase does nothing here and the human moves.
            if (autoFight && isPlayer)
            {
                DoPlayerAi();
                return;
            }
            if (!isPlayer)
            {
                DoEnemyAi();
            }
        }

        /// <summary>
        /// Picks the single fastest ready player hero and starts its action at once.
        /// OrderByDescending is stable, so heroes with equal Spd keep registration order: with Spd
        /// 5, 7, 7 the first hero with 7 acts.
        /// </summary>
        public void DoPlayerAi()
        {
            // Dead heroes and heroes that have ended their round are excluded, so repeated calls
            // walk through the team one hero at a time.
            var ableActionAi =
                TeamPlayerAi
                    .Where(p => !p.FightHeroData.IsDead && !p.FightHeroData.IsEndRound)
                    .ToList();
            if (ableActionAi.Count == 0) return;
            ableActionAi = ableActionAi.OrderByDescending(p => p.FightHeroData.Spd).ToList();
            ableActionAi[0].DoAiAction();
        }

        /// <summary>
        /// Same selection as DoPlayerAi for the enemy team, but the chosen hero's action starts
        /// after a 0.42 second LeanTween delay.
        /// </summary>
        private void DoEnemyAi()
        {
            var ableActionAi =
                TeamEnemyAi
                    .Where(p => p != null && !p.FightHeroData.IsDead && !p.FightHeroData.IsEndRound)
                    .ToList();
            if (ableActionAi.Count == 0)
            {
                return;
            }
            ableActionAi = ableActionAi.OrderByDescending(p => p.FightHeroData.Spd).ToList();
            // Captured in a local so the delayed lambda acts on the hero chosen now.
            var actionHero = ableActionAi[0];
            LeanTween.delayedCall(0.42f, () => actionHero.DoAiAction());
        }     

        /// <summary>
        /// The character argument is not read; every caller receives the same AiAction delegate.
        /// </summary>
        public Action<FightHeroMgr> GetAiAction(Character character)
        {
            return AiAction;
        }

        /// <summary>
        /// Chooses and performs one move for mgr. It first tries shortcuts (taking the empty enemy
        /// king seat, keeping a boss in place, guarding an empty own king seat), then falls back to
        /// a strategy chosen by side and CurAiMode.
        /// </summary>
        private void AiAction(FightHeroMgr mgr)
        {
            // Runs before any move choice; the helpers below read mgr.TempWalkRangeBlanks,
            // TempEnemyCanBeAttack and TempEnemyInMoveRange.
            FightHelp.GetHeroWalkPath(mgr);
            FightHelp.GetMyAttackTargets(mgr);
            FightBlank moveBlank;
            switch (Game.GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    var canMoveToKingSeatBlank = CheckCanMoveToEnemyKingSeat(mgr);
                    // An empty enemy king seat inside the walk range is taken at once, ahead of
                    // any attack or strategy.
                    if (canMoveToKingSeatBlank != null)
                    {
                        mgr.DoMove(canMoveToKingSeatBlank);
                        return;
                    }
                    // A boss in Normal mode moves onto its own blank, so it stays where it is.
                    if (mgr.FightHeroData.IsBoss)
                    {
                        mgr.DoMove(mgr.MyFightBlank);
                        return;
                    }

                    break;
                case GameMode.Adventrue:
                    // Adventrue forces the balanced mode into the shared FightMainMgr state, so
                    // every enemy in this mode uses NormalMove below.
                    FightMainMgr.Instance.CurAiMode = AiMode.攻守均衡;
                    break;
                case GameMode.Pvp:
                    var canMoveToKingSeatBlankP = CheckCanMoveToEnemyKingSeat(mgr);
                    if (canMoveToKingSeatBlankP != null)
                    {
                        mgr.DoMove(canMoveToKingSeatBlankP);
                        return;
                    }
                    if (mgr.FightHeroData.IsBoss)
                    {
                        mgr.DoMove(mgr.MyFightBlank);
                        return;
                    }
                    // Pvp sets the attack mode for every non-boss that could not take the king
                    // seat; the value stays on FightMainMgr after this call.
                    FightMainMgr.Instance.CurAiMode = AiMode.完全进攻;
                    break;
            }
            // Outside Adventrue, when nobody stands on this side's king blank, the team member
            // closest to the seat moves toward it instead of following its strategy.
            if (Game.GameGloble.CurGameMode != GameMode.Adventrue && GetMyKingBlank(mgr).CurHero == null)
            {
                // Only the one hero that CheckIsNearestToMyKingSeat returns answers the call, so
                // at most one teammate per turn heads for the empty seat.
                if (CheckIsNearestToMyKingSeat(mgr) == mgr)
                {
                    moveBlank = GetNearestBlankToMyKingBlank(mgr);
                    mgr.DoMove(moveBlank);
                    return;
                }
            }
            // Player-side heroes always use NormalMove; CurAiMode only steers enemy heroes.
            if (mgr.FightHeroData.IsPlayer)
            {
                moveBlank = NormalMove(mgr);
            }
            else
            {
                switch (FightMainMgr.Instance.CurAiMode)
                {
                    case AiMode.攻守均衡:
                        moveBlank = NormalMove(mgr);
                        break;
                    case AiMode.完全进攻:
                        moveBlank = Game.GameGloble.CurGameMode == GameMode.Adventrue
                            ? NormalMove(mgr)
                            : AttackMove(mgr);
                        break;
                    case AiMode.完全防守:
                        moveBlank = DefenseMove(mgr);
                        break;
                    default:
                        // Any AiMode value not handled above throws instead of leaving moveBlank
                        // unassigned.
                        throw new ArgumentOutOfRangeException();
                }
            }
            mgr.DoMove(moveBlank);
        }

        /// <summary>
        /// 攻击移动
        /// </summary>
        /// <param name="mgr"></param>
        /// <returns></returns>
        private FightBlank AttackMove(FightHeroMgr mgr)
        {
            var targetBlanks = mgr.TempEnemyCanBeAttack;
            FightBlank moveBlank;
            //攻击对方王
            moveBlank = CheckEnemyKingTarget(mgr, targetBlanks, out var tKing);
            if (moveBlank != null)
            {
                mgr.MyCurAttackTarget = tKing;
                return moveBlank;
            }
            //靠近对方王
            return GetNearestBlankToEnemyKing(mgr);
        }

        /// <summary>
        /// 一般的移动
        /// </summary>
        /// <param name="mgr"></param>
        /// <returns></returns>
        private FightBlank NormalMove(FightHeroMgr mgr)
        {
            var canAttackDic = mgr.TempEnemyCanBeAttack;
            var enemys = GetEnemyInBack(mgr);
            if (enemys.Count > 0)
            {
                if (canAttackDic.Count > 0)
                {
                    // Targets are visited in the order GetMapHeroMgrs returns them, and the first
                    // one that is also behind the hero is attacked; it is not ranked by HP.
                    using (var canAttack = FightMainMgr.Instance.GetMapHeroMgrs(canAttackDic).GetEnumerator())
                    {
                        while (canAttack.MoveNext())
                        {
                            var target = canAttack.Current;
                            if (enemys.Contains(target))
                            {
                                mgr.MyCurAttackTarget = target;
                                // TempEnemyCanBeAttack maps an enemy's blank to the blank this
                                // hero moves to in order to attack it.
                                return canAttackDic[target.MyFightBlank];
                            }
                        }
                    }
                }
                // The smallest GetBlankDicVal is found first, then the first enemy matching it, so
                // a tie goes to the earlier enemy in the list.
                var nearestDic = enemys.Min(p => FightHelp.GetBlankDicVal(p.MyFightBlank, mgr.MyFightBlank));
                var nearestTarget = enemys.FirstOrDefault(p => FightHelp.GetBlankDicVal(p.MyFightBlank, mgr.MyFightBlank) == nearestDic);
                var backBlank = GetNearestBlankToEnemy(mgr, nearestTarget);
                // When the best approach blank is the current one, the hero can't get closer;
                // after the log it falls through to the general attack and advance stages.
                if (mgr.MyFightBlank != backBlank)
                {
                    return backBlank;
                }
                Debug.LogError($"NormalMove 没有找到合适的敌人,不应该打印这个的=>{mgr.FightHeroData.Config.Name}");
            }

            if (canAttackDic.Count > 0)
            {
                var canAttackTargets = FightMainMgr.Instance.GetMapHeroMgrs(canAttackDic);
                var hpLowTarget = canAttackTargets[0];
                // PerHp is compared as a ratio, so a hero at 40 of 100 is chosen over one at 50 of
                // 200 (0.4 against 0.25 only if PerHp holds those values); the first hero with the
                // minimum wins ties.
                var hpLow = canAttackTargets.Min(p => p.FightHeroData.PerHp);
                var hpLowTargetCheck = canAttackTargets.FirstOrDefault(p => p.FightHeroData.PerHp == hpLow);
                if (hpLowTargetCheck != null)
                {
                    hpLowTarget = hpLowTargetCheck;
                }

                mgr.MyCurAttackTarget = hpLowTarget;
                var bMa = mgr.FightHeroData.Character == Character.马;
                var bChe = mgr.FightHeroData.Character == Character.车;
                // A 马 or 车 whose target's GetBlankDicVal is above 1 returns the target's own blank
                // as the move. Closer targets, and all other characters, use the mapped attack
                // blank.
                if ((bMa || bChe) && FightHelp.GetBlankDicVal(hpLowTarget.MyFightBlank, mgr.MyFightBlank) >1)
                {
                    return hpLowTarget.MyFightBlank;
                }
                return canAttackDic[hpLowTarget.MyFightBlank];
            }

            switch (Game.GameGloble.CurGameMode)
            {
                case GameMode.Normal:
                    return GetNearestBlankToEnemyKing(mgr);
                case GameMode.Adventrue:
                    // In Adventrue the hero approaches the nearest member of the enemy team; if
                    // that yields no new blank it still ends at the enemy king approach below.
                    var enemysA = FightHelp.GetSkillTarget(mgr, SkillTarget.EnemyTeam);
                    var nearestDicA = enemysA.Min(p => FightHelp.GetBlankDicVal(p.MyFightBlank, mgr.MyFightBlank));
                    var nearestTargetA = enemysA.FirstOrDefault(p => FightHelp.GetBlankDicVal(p.MyFightBlank, mgr.MyFightBlank) == nearestDicA);
                    var hBlankA = GetNearestBlankToEnemy(mgr, nearestTargetA);
                    if (mgr.MyFightBlank != hBlankA)
                    {
                        return hBlankA;
                    }
                    break;             
            }

            return GetNearestBlankToEnemyKing(mgr);
        }

        /// <summary>
        /// 攻击我方区域里的敌人,否则靠近自己王
        /// </summary>
        /// <param name="mgr"></param>
        /// <returns></returns>
        private FightBlank DefenseMove(FightHeroMgr mgr)
        {
            var dic = mgr.TempEnemyCanBeAttack;
            if (dic.Count > 0)
            {
                //攻击我区域里的敌人
                var targetMgrs = FightMainMgr.Instance.GetMapHeroMgrs(dic);
                targetMgrs = targetMgrs.Where(p => CheckEnemyInMyRange(mgr, p)).ToList();
                if (targetMgrs.Count > 0)
                {
                    var hpLowTarget = targetMgrs[0];
                    var hpLow = targetMgrs.Min(p => p.FightHeroData.PerHp);
                    var hpLowTargetCheck = targetMgrs.FirstOrDefault(p => p.FightHeroData.PerHp == hpLow);
                    if (hpLowTargetCheck != null)
                    {
                        hpLowTarget = hpLowTargetCheck;
                    }
                    mgr.MyCurAttackTarget = hpLowTarget;
                    var bMa = mgr.FightHeroData.Character == Character.马;
                    var bChe = mgr.FightHeroData.Character == Character.车;
                    if ((bMa || bChe) && FightHelp.GetBlankDicVal(hpLowTarget.MyFightBlank, mgr.MyFightBlank) >1)
                    {
                        return hpLowTarget.MyFightBlank;
                    }
                    return dic[hpLowTarget.MyFightBlank];
                }
            }
            return GetNearestBlankToMyKingBlank(mgr);
        }

        //靠近自己王,以免被边缘攻击
        private FightBlank GetNearestBlankToMyKingBlank(FightHeroMgr mgr)
        {
            // Copied into a list so the two LINQ passes below work on one snapshot.
            var walkBlanks = mgr.TempWalkRangeBlanks.ToList();
            if (walkBlanks.Count == 0)
            {
                return mgr.MyFightBlank;
            }

            var myKingBlank = GetMyKingBlank(mgr);
            var minDicBlank = walkBlanks.Min(p => FightHelp.GetBlankDicVal(p, myKingBlank));
            var nearestBlank = walkBlanks.FirstOrDefault(p => FightHelp.GetBlankDicVal(p, myKingBlank) == minDicBlank);
            int walkDic = FightHelp.GetBlankDicVal(myKingBlank, nearestBlank);
            int curDic = FightHelp.GetBlankDicVal(myKingBlank, mgr.MyFightBlank);
            // The hero stays put unless the best walkable blank is strictly closer: current value
            // 3 and best 3 keeps the hero in place, best 2 moves it.
            if (curDic <= walkDic)
            {
                return mgr.MyFightBlank;
            }
            return nearestBlank;
        }

        //敌人在自己的后面
        public List<FightHeroMgr> GetEnemyInBack(FightHeroMgr mgr)
        {
            var enemys = FightHelp.GetSkillTarget(mgr, SkillTarget.EnemyTeam);
            if (!mgr.FightHeroData.IsPlayer)
            {
               return enemys.Where(p => p.MyFightBlank.PosXy.y >= mgr.MyFightBlank.PosXy.y).ToList();
            }
            return enemys.Where(p => p.MyFightBlank.PosXy.y <= mgr.MyFightBlank.PosXy.y).ToList();
        }
        
        /// <summary>
        /// Player territory is rows 0 to 3 and enemy territory rows 5 to 8, so a target on row 4 is
        /// in neither half and DefenseMove ignores it.
        /// </summary>
        public static bool CheckEnemyInMyRange(FightHeroMgr mgr, FightHeroMgr target)
        {
            if (mgr.FightHeroData.IsPlayer)
            {
                return target.MyFightBlank.PosXy.y <= 3;
            }
            return target.MyFightBlank.PosXy.y >= 5;
        }

        /// <summary>
        /// Returns Vector2.zero when the player team is empty or has no boss; otherwise the
        /// FightHelp.GetAttackDirect result from this hero's blank to the player boss's blank.
        /// </summary>
        private Vector2 GetDirectToPlayerKing(FightHeroMgr mgr)
        {
            var players = FightMainMgr.Instance.TeamPlayers;
            if (players.Count == 0)
            {
                return Vector2.zero;
            }
            var targetKing = players.FirstOrDefault(p => p.FightHeroData.IsBoss);
            if (targetKing == null)
            {
                return Vector2.zero;
            }
            return FightHelp.GetAttackDirect(mgr.MyFightBlank, targetKing.MyFightBlank);
        }

        /// <summary>
        /// Finds the team member with the smallest Manhattan distance to this side's king seat.
        /// lowDis starts at 10, so a member at 10 or more is never picked, and when nobody is
        /// closer than 10 the caller itself is returned. With mgr at (2,3) and a teammate at (1,1),
        /// distances 3 and 2 make the teammate win; ties keep the earlier list entry.
        /// </summary>
        private FightHeroMgr CheckIsNearestToMyKingSeat(FightHeroMgr mgr)
        {
            var lowH = mgr;
            int lowDis = 10;
            bool bIsPlayer = mgr.FightHeroData.IsPlayer;
            var playerJiangPos = new Vector2(2, 0);
            var teamMgrs = FightMainMgr.Instance.TeamPlayers;
            if (!bIsPlayer)
            {
                teamMgrs = FightMainMgr.Instance.TeamEnemys;
                playerJiangPos = new Vector2(2, 8);
            }
            foreach (var t in teamMgrs)
            {
                var dis = (Vector2) t.MyFightBlank.PosXy - playerJiangPos;
                var lenDis = Mathf.Abs(dis.x) + Mathf.Abs(dis.y);
                if (lenDis < lowDis)
                {
                    lowDis = (int)lenDis;
                    lowH = t;
                }
            }
            return lowH;
        }

        /// <summary>
        /// Returns the signed sum of the x and y differences from this side's seat to the hero, not
        /// their absolute values: a player hero at (4,3) gives (2-4)+(0-3) = -5.
        /// </summary>
        private int GetDistanceToMyKingSeat(FightHeroMgr mgr)
        {
            var bIsPlayer = mgr.FightHeroData.IsPlayer;
            var bJiangPos = new Vector2Int(2, 0);
            if (!bIsPlayer)
            {
                bJiangPos = new Vector2Int(2, 8);
            }
            var curMyBlank = mgr.MyFightBlank;
            var dis = bJiangPos - curMyBlank.PosXy;
            return dis.x + dis.y;
        }

        /// <summary>
        /// Returns null for a null or empty list, any boss in the list first whether dead or alive,
        /// otherwise the living hero with the lowest raw Hp. Ties keep the earlier entry; if every
        /// hero is dead the first entry is returned.
        /// </summary>
        public static FightHeroMgr FindHpLowTarget(List<FightHeroMgr> targetMgrs)
        {
            if (targetMgrs == null || targetMgrs.Count == 0)
            {
                return null;
            }
            //优先将
            var king = targetMgrs.FirstOrDefault(p => p.FightHeroData.IsBoss);
            if (king != null) return king;
            
            var hpLow = 99999;
            var hpLowTarget = targetMgrs[0];
            foreach (var t in targetMgrs)
            {
                if (!t.FightHeroData.IsDead)
                {
                    var curHp = t.FightHeroData.Hp;
                    if (curHp < hpLow)
                    {
                        hpLow = curHp;
                        hpLowTarget = t;
                    }
                }
            }

            return hpLowTarget;
        }

        /// <summary>
        /// A player hero aims at (2,8) and an enemy hero at (2,0); in Adventrue the column moves
        /// one to the right, giving (3,8) or (3,0). GetMyKingBlank has no such shift.
        /// </summary>
        public FightBlank GetEnemyKingBlank(FightHeroMgr mgr)
        {
            var bIsPlayer = mgr.FightHeroData.IsPlayer;
            var bJiangPos = new Vector2(2, 8);
            if (!bIsPlayer)
            {
                bJiangPos = new Vector2(2, 0);
            }
            
            if (Game.GameGloble.CurGameMode == GameMode.Adventrue)
            {
                bJiangPos += new Vector2(1, 0);
            }

            return U3dFightMgr.Instance.GetBlank(bJiangPos);
        }

        public FightBlank GetMyKingBlank(FightHeroMgr mgr)
        {
            var bIsPlayer = mgr.FightHeroData.IsPlayer;
            var bJiangPos = new Vector2(2, 0);
            if (!bIsPlayer)
            {
                bJiangPos = new Vector2(2, 8);
            }
            return U3dFightMgr.Instance.GetBlank(bJiangPos);
        }
        
        /// <summary>
        /// Float division keeps the percentage exact: Hp 30 of Maxhp 200 gives 15, which is below a
        /// val of 20. Integer division would round the ratio down to zero.
        /// </summary>
        private static bool CheckEnoughLow(FightHeroMgr target, int val)
        {
            var per = target.FightHeroData.Hp;
            var agoHp = target.FightHeroData.Maxhp;
            return per /(float)agoHp * 100 < val;
        }

        /// <summary>
        /// Walks up to nine steps from posCheck in one direction, starting one blank away. It
        /// returns true at the first step where GetBlank yields null and false at the first
        /// occupied blank. With a direction outside the four cases dir stays zero and every step
        /// checks posCheck itself.
        /// </summary>
        private static bool CheckLineBlankEmpty(Vector2 posCheck, Direction direction)
        {
            var dir = Vector2.zero;
            switch (direction)
            {
                case Direction.上:
                    dir = Vector2.up;
                    break;
                case Direction.下:
                    dir = Vector2.down;
                    break;
                case Direction.左:
                    dir = Vector2.left;
                    break;
                case Direction.右:
                    dir = Vector2.right;
                    break;
            }

            for (int i = 0; i < 9; i++)
            {
                var posCheckDir = dir + dir * i;
                var posSeat = posCheck + posCheckDir;
                var seat = U3dFightMgr.Instance.GetBlank(posSeat);
                if (seat == null) return true;
                if (seat.CurHero != null) return false;
            }

            return true;
        }

        /// <summary>
        /// Uses row 4 as the divide, so rows 0 to 3 count as the player area regardless of which
        /// side mgr is on.
        /// </summary>
        private bool InPlayerArea(FightHeroMgr mgr)
        {
            return mgr.MyFightBlank.PosXy.y < 4;
        }
        
        /// <summary>
        /// Enemy heroes test against FightConst.KingRange after it passes through
        /// FightConst.SeatToEnemy; player heroes use the list as stored.
        /// </summary>
        private bool InMyKingRange(FightHeroMgr mgr)
        {
            var bIsPlayer = mgr.FightHeroData.IsPlayer;
            var kingMove = FightConst.KingRange;
            if (!bIsPlayer)
            {
                kingMove = FightConst.SeatToEnemy(kingMove);
            }

            if (kingMove.Contains(mgr.MyFightBlank.PosXy))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Looks for the opponent's king seat, (2,8) for player heroes and (2,0) for enemies, among
        /// the walkable blanks, and returns it only when no hero stands on it. There is no
        /// Adventrue column shift here, unlike GetEnemyKingBlank.
        /// </summary>
        private FightBlank CheckCanMoveToEnemyKingSeat(FightHeroMgr mgr)
        {
            var moveRange = mgr.TempWalkRangeBlanks;
            var bIsPlayer = mgr.FightHeroData.IsPlayer;
            var posKingSeat = new Vector2(2, 0);
            if (bIsPlayer)
            {
                posKingSeat = new Vector2(2, 8);
            }
            var first = moveRange.FirstOrDefault(p => p.PosXy == posKingSeat && p.CurHero == null);
            return first;
        }

        /// <summary>
        /// An empty list keeps the hero in place and a single blank is returned directly. Otherwise
        /// the blank with the smallest Manhattan distance to this side's seat wins; because lowDis
        /// starts at 10, a blank at 10 or more never replaces the first entry.
        /// </summary>
        private FightBlank GetNearestToMyKingSeat(FightHeroMgr mgr, List<FightBlank> blanks)
        {
            if (blanks.Count == 0)
            {
                return mgr.MyFightBlank;
            }
            var nearestTarget = blanks[0];
            if (blanks.Count == 1)
            {
                return nearestTarget;
            }
            int lowDis = 10;
            bool bIsPlayer = mgr.FightHeroData.IsPlayer;
            
            var playerJiangPos = new Vector2(2, 0);
            if (!bIsPlayer)
            {
                playerJiangPos = new Vector2(2, 8);
            }
            foreach (var t in blanks)
            {
                var dis = (Vector2) t.PosXy - playerJiangPos;
                var lenDis = Mathf.Abs(dis.x) + Mathf.Abs(dis.y);
                if (lenDis < lowDis)
                {
                    lowDis = (int)lenDis;
                    nearestTarget = t;
                }
            }
            return nearestTarget;
        }

        /// <summary>
        /// Scans attackable pairs in dictionary order and returns the attack blank for the first
        /// key whose occupant is a boss, setting kingMgr to that boss. If none qualifies, both
        /// results are null.
        /// </summary>
        private FightBlank CheckEnemyKingTarget(FightHeroMgr mgr, Dictionary<FightBlank, FightBlank> listBlanks, out FightHeroMgr kingMgr)
        {          
            using (var e = listBlanks.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    var item = e.Current;
                    var blank = item.Key;
                    var targetBlank = item.Value;
                    var hero = FightMainMgr.Instance.GetMapHeroMgr(blank.CurHero);
                    if (hero.FightHeroData.IsBoss)
                    {
                        kingMgr = hero;
                        return targetBlank;
                    }
                }
            }
            kingMgr = null;
            return null;
        }

        //去到靠近对方王
        private FightBlank GetNearestBlankToEnemyKing(FightHeroMgr mgr)
        {
            // 马 and 车 also get the blanks of enemies in move range as candidates, so they may
            // choose to land on an enemy rather than an empty blank.
            var moveList = mgr.TempWalkRangeBlanks.ToList();
            if (mgr.Data.Character == Character.马 || mgr.Data.Character == Character.车)
            {
                using (var enemyIn = mgr.TempEnemyInMoveRange.GetEnumerator())
                {
                    while (enemyIn.MoveNext())
                    {
                        var p = enemyIn.Current;
                        moveList.Add(p.MyFightBlank);
                    }
                }
            }

            if (moveList.Count == 0)
            {
                return mgr.MyFightBlank;
            }
            var enemyKingBlank = GetEnemyKingBlank(mgr);
            var minDicBlank = moveList.Min(p => FightHelp.GetBlankDicVal(p, enemyKingBlank));
            var nearestBlank = moveList.FirstOrDefault(p => FightHelp.GetBlankDicVal(p, enemyKingBlank) == minDicBlank);

            int walkDic = FightHelp.GetBlankDicVal(enemyKingBlank, nearestBlank);
            int curDic = FightHelp.GetBlankDicVal(enemyKingBlank, mgr.MyFightBlank);
            // The hero stays unless a candidate is strictly closer to the enemy king blank. The
            // exception is a 马 at value 1 with no GetNearEnemys(mgr, 0) result, which turns toward
            // the nearest enemy instead.
            if (curDic <= walkDic)
            {
                if (mgr.Data.Character == Character.马 && curDic == 1 && FightHelp.GetNearEnemys(mgr, 0).Count == 0)
                {
                    var targetEnemys = FightHelp.GetSkillTarget(mgr, SkillTarget.EnemyTeam);
                    var nearestEnemy = targetEnemys.Min(p => FightHelp.GetBlankDicVal(mgr.MyFightBlank, p.MyFightBlank));
                    var nearestTarget = targetEnemys.FirstOrDefault(p => FightHelp.GetBlankDicVal(mgr.MyFightBlank, p.MyFightBlank) == nearestEnemy);

                    // Candidates are ranked again, this time by GetBlankDicVal to the nearest
                    // enemy, and that blank is returned even if it is the current one.
                    minDicBlank = moveList.Min(p => FightHelp.GetBlankDicVal(p, nearestTarget.MyFightBlank));
                    nearestBlank = moveList.FirstOrDefault(p => FightHelp.GetBlankDicVal(p, nearestTarget.MyFightBlank) == minDicBlank);
                    return nearestBlank;
                }
                return mgr.MyFightBlank;
            }
            return nearestBlank;
        }
        
        
        //去到靠近指定目标
        private FightBlank GetNearestBlankToEnemy(FightHeroMgr mgr, FightHeroMgr enemyTarget)
        {
            var moveList = mgr.TempWalkRangeBlanks.ToList();
            if (mgr.Data.Character == Character.车 || mgr.Data.Character == Character.马)
            {
                foreach (var p in mgr.TempEnemyInMoveRange)
                {
                    moveList.Add(p.MyFightBlank);
                }
            }
            if (moveList.Count == 0)
            {
                return mgr.MyFightBlank;
            }
            var enemyBlank = enemyTarget.MyFightBlank;
            var minDicBlank = moveList.Min(p => FightHelp.GetBlankDicVal(p, enemyBlank));
            var nearestBlank = moveList.FirstOrDefault(p => FightHelp.GetBlankDicVal(p, enemyBlank) == minDicBlank);

            int walkDic = FightHelp.GetBlankDicVal(enemyBlank, nearestBlank);
            int curDic = FightHelp.GetBlankDicVal(enemyBlank, mgr.MyFightBlank);
            if (curDic <= walkDic)
            {
                return mgr.MyFightBlank;
            }
            return nearestBlank;
        }
        
        /// <summary>
        /// Moves forward toward the enemy side. Player heroes take blanks with a larger y, farthest
        /// first; enemy heroes take a smaller y, lowest first. canMoveToKing is true only when such
        /// a forward blank exists.
        /// </summary>
        private FightBlank GetBlankToEnemyKing(FightHeroMgr mgr, out bool canMoveToKing)
        {
            canMoveToKing = false;
            var posCur = mgr.MyFightBlank.PosXy;
            var character = mgr.FightHeroData.Character;
            
            List<FightBlank> hasBlanks;
            if (mgr.FightHeroData.IsPlayer)
            {
                hasBlanks = mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y > posCur.y).ToList().OrderByDescending(p => p.PosXy.y).ToList();
            }
            else
            {
                hasBlanks = mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y < posCur.y).ToList().OrderBy(p => p.PosXy.y).ToList();
            }
            var listCount = hasBlanks.Count;
            if (listCount == 0)
            {
                // With no forward blank, a hero in MyCurAttackTargets with y at or below the
                // current row is chosen through FindHpLowTarget and attacked via its mapped blank.
                var curAttackTarget = mgr.MyCurAttackTargets.Where(p =>
                    p.MyFightBlank.PosXy.y <= posCur.y).ToList();
                if (curAttackTarget.Count > 0)
                {
                    var hpLowTarget = FindHpLowTarget(curAttackTarget);
                    mgr.MyCurAttackTarget = hpLowTarget;
                    return mgr.TempEnemyCanBeAttack[hpLowTarget.MyFightBlank];
                }
                
                // Otherwise the hero moves sideways to the same-row blank closest to column 2;
                // ties keep the earlier blank.
                var sameBlanks = mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y == posCur.y).ToList();
                if (sameBlanks.Count > 0)
                {
                    var nearestTarget = sameBlanks[0];
                    var nearestDis = Mathf.Abs(nearestTarget.PosXy.x - 2);
                    foreach (var t in sameBlanks)
                    {
                        var lenDis = Mathf.Abs(t.PosXy.x - 2);
                        if (lenDis < nearestDis)
                        {
                            nearestDis = lenDis;
                            nearestTarget = t;
                        }
                    }
                    return nearestTarget;
                }
                if (mgr.TempWalkRangeBlanks.Count > 0)
                {
                    return mgr.TempWalkRangeBlanks[0];
                }

                return mgr.MyFightBlank;
            }
            canMoveToKing = true;
            switch (character)
            {
                case Character.兵:
                    return hasBlanks[0];
                case Character.马:
                    if (listCount == 1)
                    {
                        return hasBlanks[0];
                    }
                    // A 马 takes the forward blank farthest from column 2; jtDis starts at 0 with a
                    // strict comparison, so if every candidate is on column 2 the first one is
                    // kept.
                    int jtDis = 0;
                    var jtBlank = hasBlanks[0];
                    for (int i = 0; i < listCount; i++)
                    {
                        var ta = hasBlanks[i];
                        var dis = Mathf.Abs(ta.PosXy.x - 2);
                        if (dis > jtDis)
                        {
                            jtDis = dis;
                            jtBlank = ta;
                        }
                    }

                    return jtBlank;
                case Character.炮:
                case Character.刺:
                    return hasBlanks[0];
                case Character.相:
                    return hasBlanks[0];
                case Character.车:
                    return hasBlanks[0];
                case Character.士:
                    return hasBlanks[0];
                case Character.弓:
                    return hasBlanks[0];
                default:
                    return hasBlanks[0];
            }
        }

        /// <summary>
        /// Mirror of GetBlankToEnemyKing toward this side's home rows. A hero already inside its
        /// king range stays, and the closest backward blank comes first in the sorted list.
        /// </summary>
        private FightBlank GetBlankToMyKing(FightHeroMgr mgr, out bool canMove)
        {
            canMove = false;
            if (InMyKingRange(mgr))
            {
                return mgr.MyFightBlank;
            }

            var bIsPlayer = mgr.FightHeroData.IsPlayer;
            var posCur = mgr.MyFightBlank.PosXy;
            var character = mgr.FightHeroData.Character;
            List<FightBlank> hasBlanks;
            if (bIsPlayer)
            {
                hasBlanks = mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y < posCur.y).ToList().OrderBy(p=>p.PosXy.y).ToList();
            }
            else
            {
                hasBlanks = mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y > posCur.y).ToList().OrderByDescending(p => p.PosXy.y).ToList();
            }
            //有可行走的路径的情况
            var listCount = hasBlanks.Count;
            // With no backward blank, a same-row blank is ranked by GetNearestToMyKingSeat;
            // canMove stays false on this path.
            if (listCount == 0)
            {
                //移动的最近的位置
                var nearTarget = mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y == posCur.y).ToList();
                if (nearTarget.Count > 0)
                {
                    return GetNearestToMyKingSeat(mgr, nearTarget);
                }
                return mgr.MyFightBlank;
            }
            canMove = true;
            switch (character)
            {
                case Character.兵:
                    return hasBlanks[0];
                case Character.马:
                    if (listCount == 1)
                    {
                        return hasBlanks[0];
                    }
                    int jtDis = 0;
                    var jtBlank = hasBlanks[0];
                    for (int i = 0; i < listCount; i++)
                    {
                        var ta = hasBlanks[i];
                        var dis = Mathf.Abs(ta.PosXy.x - 2);
                        if (dis > jtDis)
                        {
                            jtDis = dis;
                            jtBlank = ta;
                        }
                    }

                    return jtBlank;
                case Character.炮:

                    // A 炮 with exactly one backward blank first tries same-row blanks whose line
                    // toward lower y is clear, and returns the first one found.
                    if (listCount == 1)
                    {
                        foreach (var t in mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y == posCur.y).ToList())
                        {
                            if (CheckLineBlankEmpty(t.PosXy, Direction.下))
                            {
                                return t;
                            }
                        }
                    } 
                    return hasBlanks[0];
                case Character.刺:
                    return hasBlanks[0];
                case Character.相:
                    return hasBlanks[0];
                case Character.车:
                    // 车 uses the same single-candidate rule as 炮, preferring a same-row blank with
                    // a clear line toward lower y.
                    if (listCount == 1)
                    {
                        foreach (var t in mgr.TempWalkRangeBlanks.Where(p => p.PosXy.y == posCur.y).ToList())
                        {
                            if (CheckLineBlankEmpty(t.PosXy, Direction.下))
                            {
                                return t;
                            }
                        }
                    }
                    return hasBlanks[0];
                case Character.士:
                    return hasBlanks[0];
                case Character.弓:
                    return hasBlanks[0];
                default:
                    return hasBlanks[0];
            }
        }
    }
}
