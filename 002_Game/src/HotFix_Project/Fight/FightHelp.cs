/*
 * Collects the static helpers behind the grid battle and its surrounding screens. They build
 * monster and arena rosters from configuration, find where a unit can walk and whom it can hit on
 * the board, roll damage, and choose skill targets. They also save team, title, formation, boss
 * and score data in PlayerPrefs. Movement and attack queries share state through each
 * FightHeroMgr: GetHeroWalkPath fills TempWalkRangeBlanks and TempEnemyInMoveRange, and its move
 * helpers also add to TempPartnerInMoveRange. GetMyAttackTargets then reads those lists to build
 * TempEnemyCanBeAttack, a map from an enemy's blank to the blank the unit would attack from.
 * GetShortestPath keeps its search state in three static lists that every call clears and reuses.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.Const;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using ILRuntime.LitJson;
using UnityEngine;
using Random = UnityEngine.Random;

#endregion

namespace HotFix_Project.Fight
{
  /// <summary>
  /// Board cells come from U3dFightMgr.Instance.GetBlank, and their occupants become managers
  /// through FightMainMgr.Instance.GetMapHeroMgr. A null blank is treated as a position off the
  /// board: line scans stop there and neighbour scans skip it. An enemy here is any unit whose
  /// FightHeroData.IsPlayer differs from the reference unit's.
  /// </summary>
  public static class FightHelp
  {
    #region 关卡地图方面

    /// <summary>
    /// Picks the stage config for the boss in Role.CurBossId, indexing that boss's configs by
    /// Role.CurStage and clamping to the last one, so a stage past the end replays the final
    /// config. With 5 configs and CurStage 7, Mathf.Min(7, 4) gives index 4. The filtered list must
    /// not be empty, since an empty list makes the index -1.
    /// </summary>
    public static StageDefine GetStageConfig()
    {
      //当前boss攻打的关卡配置
      var bossId = GameGloble.Role.CurBossId;
      var curStage = GameGloble.Role.CurStage;
      var curConfigs = GameGloble.StageConfigs.Where(p => p.TavernManId == bossId).ToList();
      var min = Mathf.Min(curStage, curConfigs.Count - 1);
      return curConfigs[min];
    }

    /// <summary>
    /// Returns every stage config whose TavernManId matches the current boss, in the order they
    /// appear in GameGloble.StageConfigs; GetStageConfig indexes this same filtered order.
    /// </summary>
    public static List<StageDefine> GetStageConfigs()
    {
      var bossId = GameGloble.Role.CurBossId;
      return GameGloble.StageConfigs.Where(p => p.TavernManId == bossId).ToList();
    }

    #endregion

    #region 召唤师关卡

    /// <summary>
    /// Looks up the chapter-reward config for the current adventure role's race, using the chapter
    /// and stage saved on that race's Castle leader. FirstOrDefault yields null when no config
    /// matches that chapter and stage pair. The Castle entry for the race is read without a check,
    /// so it is expected to exist.
    /// </summary>
    public static ChapterRewardsDefine GetChapterStageConfig()
    {
      var curRace = AdventureViewMgr.Instance.CurAdRole.Config.Race;
      var data = GameGloble.Role.Castle.FirstOrDefault(p => p.Race == curRace);
      int curStage = data.Leader.Stage;
      int curChapter = data.Leader.Chapter;
      var chapterRewardConfig =
        GameGloble.ChapterRewardsConfigs.Where(p => p.Race == curRace).ToList().FirstOrDefault(p => p.Chapter == curChapter && p.Stage == curStage);
      return chapterRewardConfig;
    }


    //地图的怪物列表
    public static List<HeroData> GetStageMonster(StageDefine define)
    {
      // Builds the enemy roster for a stage: the configured Monsters followed by any
      // extraMonsters, with empty entries dropped, each turned into a HeroData by
      // GetMonsterHeroData. Normal monsters take the stage's MonsterLv, a recruit count from
      // CastleLv and random equipment of EquipRare. Boss entries take the stage's boss level, boss
      // count, boss equipment and boss runes instead.
      var rare = define.EquipRare; //装备的稀有度
      var mlv = define.MonsterLv; //召唤师等级
      var cLv = define.CastleLv; //城堡等级


      var monsters = new List<HeroData>();

      var moData = new List<string>();

      // extraMonsters may be null, so it is appended only after a null check, while Monsters is
      // iterated directly and must be present.
      var extras = define.extraMonsters;
      foreach (var mon in define.Monsters)
      {
        if (string.IsNullOrEmpty(mon))
        {
          continue;
        }
        moData.Add(mon);
      }
      if (extras != null)
      {
        moData.AddRange(extras.Where(mon => !string.IsNullOrEmpty(mon)));
      }

      foreach (var mon in moData)
      {
        if (string.IsNullOrEmpty(mon))
        {
          continue;
        }

        //BOSS属性
        if (mon.Contains("b"))
        {
          // Any entry containing a lowercase b is built as a boss, and Replace removes every b
          // from the string before the name lookup, so the marker can sit anywhere in the entry.
          HeroDefine hconfig;
          var mgr = GetMonsterHeroData(mon.Replace("b", ""), out hconfig);
          mgr.IsMonsterBoss = true;
          // This HeroDefine is built from the boss HeroData after IsMonsterBoss is set, and is
          // used only to read the equip and rune slot types for the boss gear below.
          var hh = new HeroDefine(mgr);
          mgr.Lv = define.BossLv;
          mgr.Count = define.BossCount; //配置的当前等级BOSS数量
          mgr.Equip1 = GetBossEquip(hh, hh.EquipType1, define.BossEquipRare, define.BossEquip1);
          mgr.Equip2 = GetBossEquip(hh, hh.EquipType2, define.BossEquipRare, define.BossEquip2);
          // Only the first rune passes limitType true, so Rune1 must be of the hero's RuneType1
          // exactly, while Rune2 is drawn from the RuneType2 list by rarity alone.
          mgr.Rune1 =  GetBossRune(hh, hh.RuneType1, define.BossrRuneRare, define.BossTitle1, true);
          mgr.Rune2 =  GetBossRune(hh, hh.RuneType2, define.BossrRuneRare, define.BossTitle2);

          // Equipment levels are set after creation because GetBossEquip returns a fresh EquipData
          // or null; a Rare.N boss equip rarity leaves both slots null and these assignments are
          // skipped.
          if (mgr.Equip1 != null)
          {
            mgr.Equip1.Lv = define.BossEquipLv;
          }

          if (mgr.Equip2 != null)
          {
            mgr.Equip2.Lv = define.BossEquipLv;
          }
          monsters.Add(mgr);
        }
        //普通怪物属性
        else
        {
          HeroDefine config;
          var mgr = GetMonsterHeroData(mon, out config);
          mgr.Lv = mlv;
          // Normal monsters get a recruit count from their hero config at the stage's castle
          // level, and a random equipment piece of the stage rarity for each slot; Rare.N gives no
          // equipment.
          var count = config.GetCurRecruitCount(cLv);
          mgr.Count = count; //招募数量
          mgr.Equip1 = GetRandomEquip(config.EquipType1, rare);
          mgr.Equip2 = GetRandomEquip(config.EquipType2, rare);
          monsters.Add(mgr);
        }
      }

      // GetMonsterHeroData returns a new HeroData in both of its branches, so an unknown name
      // still adds a unit, built from the id hero000.
      return monsters.Where(p => p != null).ToList();
    }
    
    /// <summary>
    /// Turns an arena opponent's heroes into fresh HeroData copies carrying their gear, runes, boss
    /// flag and arena position, with Count set to the hero's maximum recruit count. An opponent
    /// with no heroes yields an empty list.
    /// </summary>
    public static List<HeroData> GetPvpHeros(ArenaOpponent opponet)
    {
      var result = new List<HeroData>();
      if (opponet.Heros.Count == 0)
      {
        return result;
      }

      // When no hero has an arena position assigned (every ArenaFightPos is 0), the first hero is
      // made boss. This writes SetBoss on the opponent's own hero object before it is copied
      // below.
      if (opponet.Heros.All(p => p.ArenaFightPos == 0))
      {
        opponet.Heros[0].SetBoss = true;
      }
     
      foreach (var hero in opponet.Heros)
      {
        var temp = new HeroData(hero.GuidId);
        temp.Equip1 = hero.Equip1;
        temp.Equip2 = hero.Equip2;
        temp.Rune1 = hero.Rune1;
        temp.Rune2 = hero.Rune2;
        temp.SetBoss = hero.SetBoss;
        temp.ArenaFightPos = hero.ArenaFightPos;
        var hh = new HeroDefine(hero.GuidId);
        temp.Count = hh.MaxRecruitCount; 
        result.Add(temp);
      }

      return result;
    }

    /// <summary>
    /// Parses a stage monster entry of the form name or name-index. The part before the first '-'
    /// is looked up in MapHeroConfigsUseName, and an optional second part becomes CharacterIndex.
    /// For example 'x-2' gives name 'x' and CharacterIndex 2, while 'x' alone gives 0. With three
    /// or more parts the index stays 0, and a non-integer second part makes int.Parse throw.
    /// </summary>
    public static HeroData GetMonsterHeroData(string monsterName, out HeroDefine config)
    {
      string id;
      string[] titleChars = monsterName.Split(new char[] {'-'}, StringSplitOptions.RemoveEmptyEntries);
      var firstChar = titleChars[0];
      var secondInt = 0;
      if (titleChars.Length == 2)
      {
        secondInt = int.Parse(titleChars[1]);
      }

      HeroDefine hconfig;
      //种族面板中查找，名字对应
      if (GameGloble.MapHeroConfigsUseName.TryGetValue(firstChar, out hconfig))
      {
        config = hconfig;
        id = hconfig.GuidId;
      }
      else
      {
        // An unknown name is logged and built from the id hero000, with a HeroDefine for that id
        // returned through config so callers can still read slot types and recruit counts.
        Debug.LogError(string.Format("关卡配表中不存在这个怪物名字:{0}", monsterName));
        id = "hero000";
        config = new HeroDefine(id);
      }

      var mgr = new HeroData(id);
      mgr.CharacterIndex = secondInt;
      return mgr;
    }

    /// <summary>
    /// Produces a boss rune of the given rarity, either drawn at random or taken from a configured
    /// title name; Rare.N means no rune. With titleName empty, a rune of that rarity is picked from
    /// the type's RuneSortConfigs list and given a random title slot; limitType additionally
    /// requires Type to equal the requested type. Otherwise the title must exist in
    /// MapTitleMatchRuneConfigs and, when limitType is set, belong to a rune of the requested type,
    /// or the error is logged and null returned.
    /// </summary>
    private static RuneData GetBossRune(HeroDefine bossConfig, RuneType type, Rare rare, string titleName, bool limitType = false)
    {
      if (rare == Rare.N)
      {
        return null;
      }
      //为空以概率为准
      if (string.IsNullOrEmpty(titleName))
      {
        // The RuneSortConfigs indexer is used without a key check, so every RuneType passed here
        // needs an entry.
        var list = GameGloble.RuneSortConfigs[type];
        List<RuneDefine> have;
        //限制了类型 
        if (limitType)
        {
          have = list.Where(p => p.Rare == rare && p.Type == type).ToList();
        }
        else
        {
          have = list.Where(p => p.Rare == rare).ToList();
        }
       
        var config = GameHelp.Random(have);
        if (config == null)
        {
          return null;
        }

        // Random.Range with integer bounds excludes the upper bound, so the title slot is one of
        // the values 0 to 3.
        var index = (RuneTitle)Random.Range(0, 4);
        var result = new RuneData(config.GuidId);
        result.TitleIndex = index;
        return result;
      }

      if (!GameGloble.MapTitleMatchRuneConfigs.ContainsKey(titleName))
      {
        Debug.LogError(string.Format("{0}配置了不存在的称号:{1}", bossConfig.GuidId, titleName));
        return null;
      }

      var config2 = GameGloble.MapTitleMatchRuneConfigs[titleName];
      if (limitType)
      {
        if (config2.Type != type)
        {
          Debug.LogError(string.Format("{0}配置的称号铭文类型不对:{1}", bossConfig.GuidId, titleName));
          return null;
        }
      }


      var result2 = new RuneData(config2.GuidId);
      // The title slot is the position IndexOf reports for titleName within the config's Titile,
      // cast to RuneTitle.
      result2.TitleIndex = (RuneTitle)config2.Titile.IndexOf(titleName);
      return result2;
    }

    /// <summary>
    /// Produces a boss equipment piece. Rare.N gives none, and an empty equipId draws a random
    /// equip of that rarity from the type's list. A given id must exist in MapEquipConfigs and
    /// match the slot's EquipType; otherwise the error is logged and null returned.
    /// </summary>
    private static EquipData GetBossEquip(HeroDefine bossConfig, EquipType type, Rare rare, string equipId)
    {
      if (rare == Rare.N)
      {
        return null;
      }
      //为空以概率为准
      if (string.IsNullOrEmpty(equipId))
      {
        var have = GameGloble.EquipTypeSortConfigs[type].Where(p => p.MyRare == rare).ToList();
        var pick = GameHelp.Random(have);
        if (pick == null)
        {
          return null;
        }

        var result3 = new EquipData(pick.GuidId);
        return result3;
      }

      // On a miss config stays null, which the check below turns into a logged error.
      EquipDefine config;
      GameGloble.MapEquipConfigs.TryGetValue(equipId, out config);
      if (config == null)
      {
        Debug.LogError("boss:" + bossConfig.GuidId + "配置了不存在的武器Id:" + equipId);
        return null;
      }

      if (config.Type != type)
      {
        Debug.LogError("boss:" + bossConfig.GuidId + "的这个装备类型不对:" + equipId);
        return null;
      }

      var result2 = new EquipData(config.GuidId);
      return result2;
    }

    /// <summary>
    /// Picks a random equip of the requested type and rarity for a normal monster slot; Rare.N, or
    /// a null pick when no config has that rarity, leaves the slot empty.
    /// </summary>
    private static EquipData GetRandomEquip(EquipType type, Rare equipRare)
    {
      if (equipRare == Rare.N)
      {
        return null;
      }

      var haveOwnTypeEquips = GameGloble.EquipTypeSortConfigs[type];
      var miniEquips = haveOwnTypeEquips.Where(p => p.MyRare == equipRare).ToList();
      var mEquip = GameHelp.Random(miniEquips);
      if (mEquip == null)
      {
        return null;
      }

      var equipData = new EquipData(mEquip.GuidId);
      return equipData;
    }

    #endregion

    #region 移动相关

    /// <summary>
    /// Recomputes where the unit can move this turn, storing the walkable blanks in
    /// TempWalkRangeBlanks and the units that stop its moves in the move-range lists. The two lists
    /// cleared here start empty on every call, so a unit with LimitMove ends with nothing walkable
    /// and no enemies in range. The shape of the range depends on FightHeroData.Character, which is
    /// read only after the LimitMove and FreeMoveToAnyWhere checks.
    /// </summary>
    public static void GetHeroWalkPath(FightHeroMgr mgr)
    {
      List<FightBlank> walkRange = new List<FightBlank>();
      var data = mgr.FightHeroData;
      mgr.TempEnemyInMoveRange.Clear();
      mgr.TempWalkRangeBlanks.Clear();
      if (mgr.FightHeroData.LimitMove)
      {
        return;
      }

      // A free mover can reach any empty blank on the board, and every living enemy counts as in
      // range regardless of distance or blocking units. This branch returns before the
      // per-character switch.
      if (mgr.FightHeroData.FreeMoveToAnyWhere)
      {
        var enemys = GetSkillTarget(mgr, SkillTarget.EnemyTeam);
        mgr.TempEnemyInMoveRange.AddRange(enemys);
        //移动范围就是整个战场
        var blanks = U3dFightMgr.Instance.GridBlankMgr.Blanks.Where(p => p.CurHero == null).ToList();
        mgr.TempWalkRangeBlanks.AddRange(blanks);
        //只有冒险模式 不能走到王位
        if (GameGloble.CurGameMode == GameMode.Adventrue)
        {
          // In adventure mode the blank at (2,0) is taken out of the walkable set;
          // CheckMoveToKingSeat treats (2,0) as the player's own king seat.
          var s = mgr.TempWalkRangeBlanks.FirstOrDefault(p => p.PosXy == new Vector2Int(2, 0));
          if (s != null)
          {
            mgr.TempWalkRangeBlanks.Remove(s);
          }
        }

        return;
      }

      // Straight-line movers (兵, 炮, 车, 士, 弓 and any unlisted character) walk along the four axes
      // within MoveRange. 马 jumps by its offset rules, 刺 and 相 flood-fill through empty cross
      // neighbours, and 王 gets no walkable blanks.
      switch (data.Character)
      {
        case Character.兵:
        {
          walkRange.AddRange(Get4DirectLineBlanks(mgr, mgr.FightHeroData.MoveRange));
          break;
        }
        case Character.马:
        {
          walkRange.AddRange(GetMaBlanks(mgr));
          break;
        }
        case Character.炮:
        {
          walkRange.AddRange(Get4DirectLineBlanks(mgr, mgr.FightHeroData.MoveRange));
          break;
        }
        case Character.刺:
        {
          walkRange.AddRange(GetFindPathBlanks(mgr));
          break;
        }
        case Character.相:
        {
          walkRange.AddRange(GetFindPathBlanks(mgr));
          break;
        }
        case Character.车:
        {
          walkRange.AddRange(Get4DirectLineBlanks(mgr, mgr.FightHeroData.MoveRange));
          break;
        }
        case Character.士:
        {
          walkRange.AddRange(Get4DirectLineBlanks(mgr, mgr.FightHeroData.MoveRange));
          break;
        }
        case Character.弓:
        {
          walkRange.AddRange(Get4DirectLineBlanks(mgr, mgr.FightHeroData.MoveRange));
          break;
        }
        case Character.王:
        {
          break;
        }
        default:
        {
          walkRange.AddRange(Get4DirectLineBlanks(mgr, mgr.FightHeroData.MoveRange));
          break;
        }
      }

      //只有冒险模式 不能走到王位
      if (GameGloble.CurGameMode == GameMode.Adventrue)
      {
        // The same seat exclusion as in the free-move branch, applied to the per-character result
        // before it replaces TempWalkRangeBlanks.
        var s = walkRange.FirstOrDefault(p => p.PosXy == new Vector2Int(2, 0));
        if (s != null)
        {
          walkRange.Remove(s);
        }
      }

      // The list is replaced rather than appended to, so earlier contents are dropped.
      // GetMyAttackTargets and the 炮 and 弓 target finders later append the unit's own blank to
      // this same list.
      mgr.TempWalkRangeBlanks = walkRange;
    }

    /// <summary>
    /// Filters GetLineHeros to units on the other side; dead units have already been dropped there.
    /// </summary>
    public static List<FightHeroMgr> GetLineEnemys(FightHeroMgr mgr, FightBlank posBlank, Direction direction, int jump = 0, int side = 9)
    {
      var isPlayer = mgr.FightHeroData.IsPlayer;
      var result = GetLineHeros(mgr, posBlank, direction, jump, side).Where(p => p.FightHeroData.IsPlayer != isPlayer).ToList();
      return result;
    }

    /// <summary>
    /// Lists the living units, other than the caller, along one axis from posBlank, at step
    /// distances jump+1 through side. Empty cells, dead units and the caller's own hero are passed
    /// over without stopping, so units behind other units are still returned in order of distance.
    /// Only the board edge ends the scan. For example jump 1 and side 3 checks steps 2 and 3, while
    /// the defaults check steps 1 to 9.
    /// </summary>
    public static List<FightHeroMgr> GetLineHeros(FightHeroMgr mgr, FightBlank posBlank, Direction direction, int jump = 0, int side = 9)
    {
      var result = new List<FightHeroMgr>();
      var pos = posBlank.PosXy;
      var add = Vector2.zero;
      switch (direction)
      {
        case Direction.Up:
        {
          add = Vector2.up;
          break;
        }
        case Direction.Down:
        {
          add = Vector2.down;
          break;
        }
        case Direction.Left:
        {
          add = Vector2.left;
          break;
        }
        case Direction.Right:
        {
          add = Vector2.right;
          break;
        }
      }

      //循环跳跃步子
      for (var jumpIndex = jump; jumpIndex < side; jumpIndex++)
      {
        //加法 找到跳跃之后的距离点
        var result2 = add + add * jumpIndex;
        // The offset is the direction scaled by jumpIndex+1, so with jumpIndex 0 the first blank
        // checked is the adjacent one.
        var result3 = pos + result2;
        var nextBlank = U3dFightMgr.Instance.GetBlank(result3);
        if (nextBlank == null)
        {
          return result;
        }

        // Dead units are skipped but scanning continues, so they never hide the units behind them.
        var next = nextBlank.CurHero;
        if (next == null || next == mgr.U3DHero)
        {
          continue;
        }

        var nextMgr = FightMainMgr.Instance.GetMapHeroMgr(next);
        if (nextMgr.FightHeroData.IsDead)
        {
          //死了不加入 但是继续循环
          continue;
        }

        result.Add(nextMgr);
      }

      return result;
    }

    /// <summary>
    /// 直线上的战场格子  只要能走到就行
    /// </summary>
    private static IEnumerable<FightBlank> Get4DirectLineBlanks(FightHeroMgr mgr, List<Vector2> range, bool fomat = true)
    {
      //上下左右 取障碍或者一定数量的格子
      var result = new List<FightBlank>();
      // Walks out from the unit's blank along each of four directions one cell at a time. Empty
      // blanks are added until the step offset is not in range, the board ends, or a unit is met.
      // A met unit is recorded in TempPartnerInMoveRange or TempEnemyInMoveRange and ends that
      // direction, so nothing beyond it is reachable. A null unit or a unit without a blank yields
      // an empty result.
      if (mgr == null || mgr.MyFightBlank == null)
      {
        return result;
      }

      var pos = mgr.MyFightBlank.PosXy;
      var sideRange = range;
      var direcs = new List<Vector2>
        {new Vector2(1, 0), new Vector2(-1, 0), new Vector2(0, 1), new Vector2(0, -1)};
      //不格式化
      if (!fomat)
      {
        // With fomat false the four diagonals are walked instead of the axes; the callers here all
        // use the default axes.
        direcs = new List<Vector2>
          {new Vector2(1, -1), new Vector2(1, 1), new Vector2(-1, 1), new Vector2(-1, -1)};
      }
      foreach (var direc in direcs)
      {
        for (var lv = 0; lv < 9; lv++)
        {
          // The step offset is direc times lv+1 and is checked against range as a relative vector.
          // If MoveRange holds (1,0) and (2,0) but not (3,0), the walk to the right stops after
          // two cells even on an open board. Offsets are compared by Vector2 equality, so range
          // entries must be the exact whole-number offsets.
          var max = direc + direc * lv;
          if (!sideRange.Contains(max))
          {
            break;
          }

          var max2 = (Vector2)pos + max;
          var nextBlank = U3dFightMgr.Instance.GetBlank(max2);
          if (nextBlank == null)
          {
            break;
          }

          // An occupied blank ends the direction; its unit goes to the partner list when it shares
          // the mover's side, and to the enemy list otherwise.
          var next = nextBlank.CurHero;
          //找到目标了 障碍物不加入列表
          if (next != null)
          {
            var nextMgr = FightMainMgr.Instance.GetMapHeroMgr(next);
            if (nextMgr.FightHeroData.IsPlayer == mgr.FightHeroData.IsPlayer) //队友
            {
              mgr.TempPartnerInMoveRange.Add(nextMgr);
            }
            else
            {
              mgr.TempEnemyInMoveRange.Add(nextMgr);
            }

            break;
          }
          //循环
          result.Add(nextBlank);
        }
      }
      return result;
    }

    /// <summary>
    /// Gathers a 马 unit's jump targets. SortMaRange splits the MoveRange offsets into up, down,
    /// left and right jumps. A whole group is dropped when CheckHaveHero finds a living unit on the
    /// adjacent cell in that direction, which blocks the jump. Each remaining offset that lands on
    /// the board is walkable if empty; otherwise its unit is recorded as a partner or enemy in move
    /// range.
    /// </summary>
    private static IEnumerable<FightBlank> GetMaBlanks(FightHeroMgr mgr)
    {
      var result = new List<FightBlank>();
      if (mgr == null || mgr.MyFightBlank == null)
      {
        return result;
      }

      var pos = mgr.MyFightBlank.PosXy;
      var upRange = SortMaRange(mgr, Direction.Up);
      var downRange = SortMaRange(mgr, Direction.Down);
      var leftRange = SortMaRange(mgr, Direction.Left);
      var rightRange = SortMaRange(mgr, Direction.Right);

      var sideRange = new List<Vector2>();
      // Example: with offsets (1,2) and (-1,2) in MoveRange, a living unit directly above the
      // mover removes both jumps, while a dead unit in that cell does not.
      if (CheckHaveHero(mgr, Direction.Up) == null)
      {
        sideRange.AddRange(upRange);
      }

      if (CheckHaveHero(mgr, Direction.Down) == null)
      {
        sideRange.AddRange(downRange);
      }

      if (CheckHaveHero(mgr, Direction.Left) == null)
      {
        sideRange.AddRange(leftRange);
      }

      if (CheckHaveHero(mgr, Direction.Right) == null)
      {
        sideRange.AddRange(rightRange);
      }

      foreach (var item in sideRange)
      {
        var max = (Vector2)pos + item;
        var next = U3dFightMgr.Instance.GetBlank(max);
        if (next == null)
        {
          continue;
        }

        var hero = next.CurHero;
        //找到目标了 障碍物不加入列表
        if (hero == null)
        {
          result.Add(next);
        }
        else
        {
          var heroMgr = FightMainMgr.Instance.GetMapHeroMgr(hero);
          if (heroMgr.FightHeroData.IsPlayer == mgr.FightHeroData.IsPlayer) //队友
          {
            mgr.TempPartnerInMoveRange.Add(heroMgr);
          }
          else
          {
            mgr.TempEnemyInMoveRange.Add(heroMgr);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Picks the MoveRange offsets that reach at least two cells in one direction: Up keeps y &gt;=
    /// 2, Down y &lt;= -2, Left x &lt;= -2 and Right x &gt;= 2. An offset such as (2,2) satisfies
    /// both Up and Right and is returned for each. Diagonal Direction values match no case and give
    /// an empty list.
    /// </summary>
    private static IEnumerable<Vector2> SortMaRange(FightHeroMgr mgr, Direction dir)
    {
      var range = mgr.FightHeroData.MoveRange;
      var result = new List<Vector2>();
      switch (dir)
      {
        case Direction.Up:
        {
          result = range.Where(p => p.y >= 2).ToList();
          break;
        }
        case Direction.Down:
        {
          result = range.Where(p => p.y <= -2).ToList();
          break;
        }
        case Direction.Left:
        {
          result = range.Where(p => p.x <= -2).ToList();
          break;
        }
        case Direction.Right:
        {
          result = range.Where(p => p.x >= 2).ToList();
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the living unit one step from the unit in the given direction, covering all eight
    /// directions. It returns null when that cell is off the board, empty, or holds a dead unit.
    /// </summary>
    private static FightHeroMgr CheckHaveHero(FightHeroMgr mgr, Direction dir)
    {
      var pos = mgr.MyFightBlank.PosXy;
      var add = Vector2.zero;
      switch (dir)
      {
        case Direction.Up:
        {
          add = new Vector2(0, 1);
          break;
        }
        case Direction.Down:
        {
          add = new Vector2(0, -1);
          break;
        }
        case Direction.Left:
        {
          add = new Vector2(-1, 0);
          break;
        }
        case Direction.Right:
        {
          add = new Vector2(1, 0);
          break;
        }
        case Direction.LeftUp:
        {
          add = new Vector2(-1, 1);
          break;
        }
        case Direction.LeftDown:
        {
          add = new Vector2(-1, -1);
          break;
        }
        case Direction.RightUp:
        {
          add = new Vector2(1, 1);
          break;
        }
        case Direction.RightDown:
        {
          add = new Vector2(1, -1);
          break;
        }
      }

      var max = (Vector2)pos + add;
      var next = U3dFightMgr.Instance.GetBlank(max);
      if (next == null)
      {
        return null;
      }

      var hero = next.CurHero;
      if (hero == null)
      {
        return null;
      }

      var heroMgr = FightMainMgr.Instance.GetMapHeroMgr(hero);
      if (heroMgr != null && !heroMgr.FightHeroData.IsDead)
      {
        return heroMgr;
      }

      return null;
    }

    /// <summary>
    /// Flood-fills the cells a 刺 or 相 unit can walk to. It starts from the usable cross neighbours
    /// of the unit's blank, then repeatedly adds the usable cross neighbours of each found cell,
    /// each bounded by MoveRange measured from the unit's own blank. Because the loop re-reads
    /// result.Count, cells appended during the loop are expanded too. This gives a breadth-first
    /// spread that cannot pass through occupied cells. Units met on the border are recorded by
    /// GetNearCanWalkBlanks.
    /// </summary>
    private static IEnumerable<FightBlank> GetFindPathBlanks(FightHeroMgr mgr)
    {
      var result = GetNearCanWalkBlanks(mgr.MyFightBlank.PosXy, mgr);
      //查找十字四个方向的格子 如果可以走的话


      for (var index = 0; index < result.Count; index++)
      {
        // The unit's own blank is not expanded if it shows up in the list.
        var innerItem = result[index];
        if (innerItem == mgr.MyFightBlank)
        {
          continue;
        }

        var innerResult = GetNearCanWalkBlanks(innerItem.PosXy, mgr);
        foreach (var end in innerResult.ToList())
        {
          if (!result.Contains(end))
          {
            result.Add(end);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the on-board blanks that lie distance cells up, down, left and right of posFind,
    /// whether occupied or not. With fomat false the four points use the skewed offsets (1,d),
    /// (-1,-d), (-d,1) and (d,-1) instead; callers in this file use the defaults.
    /// </summary>
    private static IEnumerable<FightBlank> GetNearCrossBlanks(Vector2 posFind, int distance = 1, bool fomat = true)
    {
      var result = new List<FightBlank>();
      var upPos = posFind + new Vector2(0, distance);
      var dowmPos = posFind + new Vector2(0, -1 * distance);
      var lPos = posFind + new Vector2(-1 * distance, 0);
      var rPos = posFind + new Vector2(1 * distance, 0);
      if (!fomat)
      {
        upPos = posFind + new Vector2(1, distance);
        dowmPos = posFind + new Vector2(-1, -1 * distance);
        lPos = posFind + new Vector2(-1 * distance, 1);
        rPos = posFind + new Vector2(1 * distance, -1);
      }

      var up = U3dFightMgr.Instance.GetBlank(upPos);
      var down = U3dFightMgr.Instance.GetBlank(dowmPos);
      var left = U3dFightMgr.Instance.GetBlank(lPos);
      var right = U3dFightMgr.Instance.GetBlank(rPos);

      if (up != null)
      {
        result.Add(up);
      }

      if (down != null)
      {
        result.Add(down);
      }

      if (left != null)
      {
        result.Add(left);
      }

      if (right != null)
      {
        result.Add(right);
      }

      return result;
    }

    /// <summary>
    /// Lists the living units on the blanks GetNearBlanks returns for the same dic, so with dic 0
    /// these are the units in the eight cells around posFind.
    /// </summary>
    public static List<FightHeroMgr> GetNearHeros(Vector2 posFind, int dic = 0)
    {
      var result = new List<FightHeroMgr>();
      var nears = GetNearBlanks(posFind, dic);
      foreach (var item in nears)
      {
        var mb = item.CurHero;
        if (mb == null)
        {
          continue;
        }

        var mb2 = FightMainMgr.Instance.GetMapHeroMgr(mb);
        if (mb2.FightHeroData.IsDead)
        {
          continue;
        }

        result.Add(mb2);
      }

      return result;
    }

    /// <summary>
    /// Returns the unit on the cell one step past target in direction direct. It returns null when
    /// that cell is off the board or empty; the unit may be of either side and is not checked for
    /// IsDead.
    /// </summary>
    public static FightHeroMgr GetBackHero(Vector2 direct, FightHeroMgr target)
    {
      //向着某个方向推一格子
      var dest = (Vector2)target.MyFightBlank.PosXy + direct;
      var nextBlank = U3dFightMgr.Instance.GetBlank(dest);
      if (nextBlank == null || nextBlank.CurHero == null)
      {
        return null;
      }

      return FightMainMgr.Instance.GetMapHeroMgr(nextBlank.CurHero);
    }

    /// <summary>
    /// Returns the empty, on-board blanks directly up, down, left and right of posFind, in that
    /// order.
    /// </summary>
    public static List<FightBlank> GetNearCorssEmptyBlank(Vector2 posFind)
    {
      var result = new List<FightBlank>();
      //查找十字四个方向的格子
      var upPos = posFind + new Vector2(0, 1);
      var dowmPos = posFind + new Vector2(0, -1);
      var lPos = posFind + new Vector2(-1, 0);
      var rPos = posFind + new Vector2(1, 0);

      var up = U3dFightMgr.Instance.GetBlank(upPos);
      var down = U3dFightMgr.Instance.GetBlank(dowmPos);
      var left = U3dFightMgr.Instance.GetBlank(lPos);
      var right = U3dFightMgr.Instance.GetBlank(rPos);

      if (up != null && up.CurHero == null)
      {
        result.Add(up);
      }

      if (down != null && down.CurHero == null)
      {
        result.Add(down);
      }

      if (left != null && left.CurHero == null)
      {
        result.Add(left);
      }

      if (right != null && right.CurHero == null)
      {
        result.Add(right);
      }

      return result;
    }

    /// <summary>
    /// 获取附近的格子
    /// </summary>
    /// <param name="posFind"></param>
    /// <param name="dic">0代表十字 1:其他形状</param>
    /// <returns></returns>
    public static List<FightBlank> GetNearBlanks(Vector2 posFind, int dic = 0)
    {
      // Collects the blanks around posFind. Seed points are posFind plus, for each ring i from 1
      // to dic, the eight points i cells away along the axes and diagonals. Every on-board
      // 8-neighbour of every seed is collected and duplicates removed. With dic 0 only posFind is
      // seeded, giving its eight surrounding cells without posFind itself. With dic 1 the nine
      // seeds of the 3x3 block cover the whole 5x5 square, centre included.
      var result = new List<FightBlank>();
      var dics = new List<Vector2>();
      dics.Add(posFind);
      for (var i = 1; i <= dic; i++)
      {
        var upPos = posFind + new Vector2(0, i);
        var dowmPos = posFind + new Vector2(0, -i);
        var lPos = posFind + new Vector2(-i, 0);
        var rPos = posFind + new Vector2(i, 0);
        var rupPos = posFind + new Vector2(i, i);
        var rbottomPos = posFind + new Vector2(i, -i);
        var lbottomPos = posFind + new Vector2(-i, -i);
        var lupPos = posFind + new Vector2(-i, i);
        dics.Add(upPos);
        dics.Add(dowmPos);
        dics.Add(lPos);
        dics.Add(rPos);
        dics.Add(rupPos);
        dics.Add(rbottomPos);
        dics.Add(lbottomPos);
        dics.Add(lupPos);
      }

      // Seeds are consumed from the front and none are added inside the loop, so it runs once per
      // seed.
      while (dics.Count > 0)
      {
        var item = dics[0];
        dics.RemoveAt(0);

        var pup = item + new Vector2(0, 1);
        var pbottm = item + new Vector2(0, -1);
        var pleft = item + new Vector2(-1, 0);
        var pright = item + new Vector2(1, 0);
        var pr_up = item + new Vector2(1, 1);
        var pr_bottom = item + new Vector2(1, -1);
        var pl_bottom = item + new Vector2(-1, -1);
        var pl_up = item + new Vector2(-1, 1);

        var up = U3dFightMgr.Instance.GetBlank(pup);
        var down = U3dFightMgr.Instance.GetBlank(pbottm);
        var left = U3dFightMgr.Instance.GetBlank(pleft);
        var right = U3dFightMgr.Instance.GetBlank(pright);
        var rup = U3dFightMgr.Instance.GetBlank(pr_up);
        var rbottom = U3dFightMgr.Instance.GetBlank(pr_bottom);
        var lbottom = U3dFightMgr.Instance.GetBlank(pl_bottom);
        var lup = U3dFightMgr.Instance.GetBlank(pl_up);

        if (up != null)
        {
          result.Add(up);
        }

        if (down != null)
        {
          result.Add(down);
        }

        if (left != null)
        {
          result.Add(left);
        }

        if (right != null)
        {
          result.Add(right);
        }

        if (lup != null)
        {
          result.Add(lup);
        }

        if (lbottom != null)
        {
          result.Add(lbottom);
        }

        if (rbottom != null)
        {
          result.Add(rbottom);
        }

        if (rup != null)
        {
          result.Add(rup);
        }
      }

      // Distinct drops blanks that were reached from more than one seed.
      result = result.Distinct().ToList();
      return result;
    }

    /// <summary>
    /// Returns the empty on-board blanks among the eight cells around posFind, axes first and then
    /// diagonals.
    /// </summary>
    public static List<FightBlank> GetNearEmptyBlank(Vector2 posFind)
    {
      var result = new List<FightBlank>();
      //查找周围八个方向的格子
      var upPos = posFind + new Vector2(0, 1);
      var dowmPos = posFind + new Vector2(0, -1);
      var lPos = posFind + new Vector2(-1, 0);
      var rPos = posFind + new Vector2(1, 0);
      var rupPos = posFind + new Vector2(1, 1);
      var rbottomPos = posFind + new Vector2(1, -1);
      var lbottomPos = posFind + new Vector2(-1, -1);
      var lupPos = posFind + new Vector2(-1, 1);

      var up = U3dFightMgr.Instance.GetBlank(upPos);
      var down = U3dFightMgr.Instance.GetBlank(dowmPos);
      var left = U3dFightMgr.Instance.GetBlank(lPos);
      var right = U3dFightMgr.Instance.GetBlank(rPos);
      var rup = U3dFightMgr.Instance.GetBlank(rupPos);
      var rbottom = U3dFightMgr.Instance.GetBlank(rbottomPos);
      var lbottom = U3dFightMgr.Instance.GetBlank(lbottomPos);
      var lup = U3dFightMgr.Instance.GetBlank(lupPos);

      if (up != null && up.CurHero == null)
      {
        result.Add(up);
      }

      if (down != null && down.CurHero == null)
      {
        result.Add(down);
      }

      if (left != null && left.CurHero == null)
      {
        result.Add(left);
      }

      if (right != null && right.CurHero == null)
      {
        result.Add(right);
      }

      if (lup != null && lup.CurHero == null)
      {
        result.Add(lup);
      }

      if (lbottom != null && lbottom.CurHero == null)
      {
        result.Add(lbottom);
      }

      if (rbottom != null && rbottom.CurHero == null)
      {
        result.Add(rbottom);
      }

      if (rup != null && rup.CurHero == null)
      {
        result.Add(rup);
      }

      return result;
    }

    /// <summary>
    /// 获取十字四个方向相邻的战斗单位
    /// </summary>
    /// <param name="posFind"></param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetNearCorssHeros(Vector2 posFind)
    {
      // Looks up the units on the four cross neighbours of posFind and then drops dead ones; units
      // of both sides are returned.
      var result = new List<FightHeroMgr>();
      //查找十字四个方向的格子
      var upPos = posFind + new Vector2(0, 1);
      var dowmPos = posFind + new Vector2(0, -1);
      var lPos = posFind + new Vector2(-1, 0);
      var rPos = posFind + new Vector2(1, 0);

      var up = U3dFightMgr.Instance.GetBlank(upPos);
      var down = U3dFightMgr.Instance.GetBlank(dowmPos);
      var left = U3dFightMgr.Instance.GetBlank(lPos);
      var right = U3dFightMgr.Instance.GetBlank(rPos);

      if (up != null && up.CurHero != null)
      {
        result.Add(FightMainMgr.Instance.GetMapHeroMgr(up.CurHero));
      }

      if (down != null && down.CurHero != null)
      {
        result.Add(FightMainMgr.Instance.GetMapHeroMgr(down.CurHero));
      }

      if (left != null && left.CurHero != null)
      {
        result.Add(FightMainMgr.Instance.GetMapHeroMgr(left.CurHero));
      }

      if (right != null && right.CurHero != null)
      {
        result.Add(FightMainMgr.Instance.GetMapHeroMgr(right.CurHero));
      }

      result = result.Where(p => !p.FightHeroData.IsDead).ToList();
      return result;
    }

    /// <summary>
    /// Same cross lookup as GetNearCorssHeros, keyed by the direction from posFind so callers can
    /// tell which side a living neighbour sits on. Each key appears at most once because each
    /// direction is checked once.
    /// </summary>
    public static Dictionary<Direction, FightHeroMgr> GetNearCorssHerosWithDic(Vector2 posFind)
    {
      var result = new Dictionary<Direction, FightHeroMgr>();
      //查找十字四个方向的格子
      var upPos = posFind + new Vector2(0, 1);
      var dowmPos = posFind + new Vector2(0, -1);
      var lPos = posFind + new Vector2(-1, 0);
      var rPos = posFind + new Vector2(1, 0);

      var up = U3dFightMgr.Instance.GetBlank(upPos);
      var down = U3dFightMgr.Instance.GetBlank(dowmPos);
      var left = U3dFightMgr.Instance.GetBlank(lPos);
      var right = U3dFightMgr.Instance.GetBlank(rPos);

      if (up != null && up.CurHero != null)
      {
        var upMgr = FightMainMgr.Instance.GetMapHeroMgr(up.CurHero);
        if (!upMgr.FightHeroData.IsDead)
        {
          result.Add(Direction.Up, upMgr);
        }
      }

      if (down != null && down.CurHero != null)
      {
        var downMgr = FightMainMgr.Instance.GetMapHeroMgr(down.CurHero);
        if (!downMgr.FightHeroData.IsDead)
        {
          result.Add(Direction.Down, downMgr);
        }
      }

      if (left != null && left.CurHero != null)
      {
        var leftMgr = FightMainMgr.Instance.GetMapHeroMgr(left.CurHero);
        if (!leftMgr.FightHeroData.IsDead)
        {
          result.Add(Direction.Left, leftMgr);
        }
      }

      if (right != null && right.CurHero != null)
      {
        var rightMgr = FightMainMgr.Instance.GetMapHeroMgr(right.CurHero);
        if (!rightMgr.FightHeroData.IsDead)
        {
          result.Add(Direction.Right, rightMgr);
        }
      }

      return result;
    }

    /// <summary>
    /// 获取附近的敌人
    /// </summary>
    /// <param name="mgr"></param>
    /// <param name="dic">0代表十字 1:其他形状</param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetNearEnemys(FightHeroMgr mgr, int dic = 0)
    {
      // Returns the living enemies among GetNearHeros for the unit's position and dic; with dic 0
      // this is the eight-cell ring around the unit, diagonals included.
      var result = new List<FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;

      var nears = GetNearHeros(mgr.MyFightBlank.PosXy, dic);
      foreach (var item in nears)
      {
        if (selfIsPlayer != item.FightHeroData.IsPlayer && !item.FightHeroData.IsDead)
        {
          result.Add(item);
        }
      }

      return result;
    }

    /// <summary>
    /// Returns same-side units on the blanks reached by adding each range offset to the unit's
    /// position. If range contains (0,0) the unit itself is included, and same-side units are not
    /// tested for IsDead.
    /// </summary>
    public static List<FightHeroMgr> GetNearRangePartner(FightHeroMgr mgr, List<Vector2> range)
    {
      var result = new List<FightHeroMgr>();
      var nears = GetNearRange(mgr, range);
      foreach (var blank in nears)
      {
        if (blank.CurHero == null)
        {
          continue;
        }

        var near = FightMainMgr.Instance.GetMapHeroMgr(blank.CurHero);
        if (near.FightHeroData.IsPlayer == mgr.FightHeroData.IsPlayer)
        {
          result.Add(near);
        }
      }

      return result;
    }

    /// <summary>
    /// Turns relative offsets into on-board blanks around the unit, skipping offsets that fall off
    /// the board; duplicate offsets give duplicate blanks.
    /// </summary>
    public static List<FightBlank> GetNearRange(FightHeroMgr mgr, List<Vector2> range)
    {
      var result = new List<FightBlank>();
      var pos = mgr.MyFightBlank.PosXy;
      foreach (var item in range)
      {
        var v2 = item + (Vector2)pos;

        var target = U3dFightMgr.Instance.GetBlank(v2);
        if (target == null)
        {
          continue;
        }

        result.Add(target);
      }

      return result;
    }

    /// <summary>
    /// 获取十字线未被遮挡的四个方向的敌人
    /// </summary>
    /// <param name="mgr"></param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetNearCorssEnemys(FightHeroMgr mgr)
    {
      // Returns the living enemies on the four cross neighbours of the unit's own blank. Unlike
      // GetNearEnemys, units on the diagonals are not included.
      var result = new List<FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;

      var nears = GetNearCorssHeros(mgr.MyFightBlank.PosXy);
      foreach (var item in nears)
      {
        if (selfIsPlayer != item.FightHeroData.IsPlayer && !item.FightHeroData.IsDead)
        {
          result.Add(item);
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the direction-keyed enemies next to the unit. GetNearCorssHerosWithDic has already
    /// dropped dead units, so only the side is checked here.
    /// </summary>
    public static Dictionary<Direction, FightHeroMgr> GetNearCorssEnemysWithDic(FightHeroMgr mgr)
    {
      var result = new Dictionary<Direction, FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;
      var nears = GetNearCorssHerosWithDic(mgr.MyFightBlank.PosXy);
      foreach (var item in nears)
      {
        if (selfIsPlayer != item.Value.FightHeroData.IsPlayer)
        {
          result.Add(item.Key, item.Value);
        }
      }

      return result;
    }

    //获取指定位置上的敌人
    public static FightHeroMgr GetEnemysWithPos(FightHeroMgr mgr, Vector2 pos)
    {
      // Returns the living enemy standing at pos, or null for an off-board cell, an empty cell, a
      // dead unit or a same-side unit.
      var c = U3dFightMgr.Instance.GetBlank(pos);
      if (c == null || c.CurHero == null)
      {
        return null;
      }

      var target = FightMainMgr.Instance.GetMapHeroMgr(c.CurHero);
      if (target.FightHeroData.IsDead)
      {
        return null;
      }

      if (target.FightHeroData.IsPlayer != mgr.FightHeroData.IsPlayer)
      {
        return target;
      }

      return null;
    }

    /// <summary>
    /// 获取指定位置十字四个方向的敌人
    /// </summary>
    /// <param name="mgr"></param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public static Dictionary<Direction, FightHeroMgr> GetNearCorssEnemysWithDic(FightHeroMgr mgr, Vector2 pos)
    {
      // Like the overload above, but centred on pos instead of the unit's blank, so
      // FindGongBingTargets can test cells the unit might move to.
      var result = new Dictionary<Direction, FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;

      var nears = GetNearCorssHerosWithDic(pos);
      foreach (var item in nears)
      {
        if (selfIsPlayer != item.Value.FightHeroData.IsPlayer)
        {
          result.Add(item.Key, item.Value);
        }
      }

      return result;
    }

    /// <summary>
    /// 获取附近某个位置的敌人
    /// </summary>
    /// <param name="mgr"></param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetNearEnemys(FightHeroMgr mgr, Vector2 pos)
    {
      // Returns the enemies in the eight cells around pos, using GetNearHeros with dic 0, which
      // has already removed dead units.
      var result = new List<FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;

      var nears = GetNearHeros(pos);
      foreach (var item in nears)
      {
        if (selfIsPlayer != item.FightHeroData.IsPlayer)
        {
          result.Add(item);
        }
      }

      return result;
    }

    /// <summary>
    /// 获取所有的队友
    /// </summary>
    /// <param name="mgr"></param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetAllLivePartners(FightHeroMgr mgr)
    {
      // Takes the unit's own team list and keeps the living members. Where and ToList build a new
      // list, so callers can add or remove entries without touching FightMainMgr's list.
      List<FightHeroMgr> result;
      if (mgr.FightHeroData.IsPlayer)
      {
        result = FightMainMgr.Instance.TeamPlayers;
      }
      else
      {
        result = FightMainMgr.Instance.TeamEnemys;
      }

      result = result.Where(p => !p.FightHeroData.IsDead).ToList();
      return result;
    }
    /// <summary>
    /// 获取附近队友
    /// </summary>
    /// <param name="mgr"></param>
    /// <param name="dic">0代表十字 1:其他形状</param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetNearPartners(FightHeroMgr mgr, int dic = 0)
    {
      // Returns same-side units around the unit from GetNearHeros for dic, excluding the unit
      // itself; with dic 1 the area is the 5x5 square centred on it.
      var result = new List<FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;

      var nears = GetNearHeros(mgr.MyFightBlank.PosXy, dic);
      foreach (var item in nears)
      {
        if (selfIsPlayer == item.FightHeroData.IsPlayer && item != mgr)
        {
          result.Add(item);
        }
      }

      return result;
    }


    /// <summary>
    /// 获取在指定区域内的敌人
    /// </summary>
    /// <param name="blanks"></param>
    /// <param name="mgr"></param>
    /// <returns></returns>
    private static List<FightHeroMgr> GetEnemyInBlanks(List<FightBlank> blanks, FightHeroMgr mgr)
    {
      // Returns the living enemies standing on the given blanks; empty blanks are skipped.
      var result = new List<FightHeroMgr>();
      var selfIsPlayer = mgr.FightHeroData.IsPlayer;
      foreach (var blank in blanks)
      {
        var hero = blank.CurHero;
        if (hero == null)
        {
          continue;
        }

        var heroMgr = FightMainMgr.Instance.GetMapHeroMgr(hero);
        if (heroMgr.FightHeroData.IsPlayer != selfIsPlayer && !heroMgr.FightHeroData.IsDead)
        {
          result.Add(heroMgr);
        }
      }

      return result;
    }

    //获取十字 可以走的格子
    private static List<FightBlank> GetNearCanWalkBlanks(Vector2 posFind, FightHeroMgr mgr)
    {
      // Returns the cross neighbours of posFind that the unit may step onto. Each must lie at an
      // offset from the unit's current blank, not from posFind, that MoveRange lists, and must be
      // empty. Measuring from the unit's blank is what bounds the flood fill and the path search
      // that call this with other positions. Occupied neighbours in range are recorded once each
      // in TempPartnerInMoveRange or TempEnemyInMoveRange.
      var result = GetNearCrossBlanks(posFind).ToList();
      var curBlank = mgr.MyFightBlank.PosXy;
      var moveRange = mgr.FightHeroData.MoveRange;

      //判断每一个格子是否可达到 如果不可达到 移除
      for (var index = 0; index < result.Count; index++)
      {
        var item = result[index];
        var re = item.PosXy - curBlank;
        if (!moveRange.Contains(re))
        {
          // Removing shifts the next element into this index, so the index steps back to examine
          // that element on the next pass.
          result.Remove(item);
          index--;
        }
      }

      //判断这些格子 是否是可移动的 判断完成会 添加类型类表
      for (var index = 0; index < result.Count; index++)
      {
        var item = result[index];
        // Every remaining blank is looked up, empty ones included, and only a non-null manager
        // marks it as occupied; a blank whose lookup gives null stays walkable.
        var partner = FightMainMgr.Instance.GetMapHeroMgr(item.CurHero);

        if (partner != null)
        {
          if (partner.FightHeroData.IsPlayer == mgr.FightHeroData.IsPlayer)
          {
            if (!mgr.TempPartnerInMoveRange.Contains(partner))
            {
              mgr.TempPartnerInMoveRange.Add(partner);
            }
          }
          else
          {
            if (!mgr.TempEnemyInMoveRange.Contains(partner))
            {
              mgr.TempEnemyInMoveRange.Add(partner);
            }
          }

          result.Remove(item);
          index--;
        }
      }

      return result;
    }


    /// <summary>
    /// 设置响对于放向的攻击角度
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    public static Vector3 GetAttackDirect(FightBlank from, FightBlank to)
    {
      // Turns the offset between two blanks into a unit facing vector, testing vertical before
      // horizontal. An offset of (1,2) gives up and (3,0) gives right, while the same blank gives
      // Vector3.zero.
      var esName = to.PosXy;
      var item = from.PosXy;
      var chabie = esName - item;

      if (chabie.y > 0)
      {
        return Vector3.up;
      }

      if (chabie.y < 0)
      {
        return Vector3.down;
      }

      if (chabie.x > 0)
      {
        return Vector3.right;
      }

      if (chabie.x < 0)
      {
        return Vector3.left;
      }

      return Vector3.zero;
    }

    /// <summary>
    /// 获取这个方向可以位移的空格子
    /// </summary>
    /// <param name="target"></param>
    /// <param name="direction"></param>
    /// <returns></returns>
    public static FightBlank CanMoveUseDirect(FightHeroMgr target, Direction direction)
    {
      // Returns the blank one step from target in the given direction if it is on the board and
      // empty, otherwise null; GetPosAddDirect supplies all eight directions.
      var pos = target.MyFightBlank.PosXy;
      var item = GetPosAddDirect(pos, direction);
      var blank = U3dFightMgr.Instance.GetBlank(item);
      if (blank == null || blank.CurHero != null)
      {
        return null;
      }

      return blank;
    }

    /// <summary>
    /// 获取这个方向上有战斗单位的格子
    /// </summary>
    /// <param name="target"></param>
    /// <param name="direction"></param>
    /// <returns></returns>
    public static FightBlank CheckHaveManUseDerect(FightHeroMgr target, Direction direction)
    {
      // Returns the blank one step from target only when it holds a unit, of any side and alive or
      // not; off-board or empty cells give null.
      var pos = target.MyFightBlank.PosXy;
      var item = GetPosAddDirect(pos, direction);
      var blank = U3dFightMgr.Instance.GetBlank(item);
      if (blank == null)
      {
        return null;
      }

      if (blank.CurHero == null)
      {
        return null;
      }

      return blank;
    }

    /// <summary>
    /// 获取相对于放向的4个方向 左右上下
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    public static Direction Get4Direct(FightBlank from, FightBlank to)
    {
      // Maps the offset between two blanks to one of four directions with vertical taking
      // priority, so (1,1) gives Up and (-2,-1) gives Down. The same blank also gives Up.
      var esName = to.PosXy;
      var item = from.PosXy;
      var chabie = esName - item;

      if (chabie.y > 0)
      {
        return Direction.Up;
      }

      if (chabie.y < 0)
      {
        return Direction.Down;
      }

      if (chabie.x > 0)
      {
        return Direction.Right;
      }

      if (chabie.x < 0)
      {
        return Direction.Left;
      }

      return Direction.Up;
    }

    /// <summary>
    /// 获取相对于放向的8个方向 左右上下
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    public static Direction Get8Direct(FightBlank from, FightBlank to)
    {
      // Maps the offset to eight directions. A pure axis offset gives that axis, and any mixed
      // offset gives the diagonal of its signs, so (3,1) gives RightUp even though it is mostly
      // horizontal.
      var esName = to.PosXy;
      var item = from.PosXy;
      var chabie = esName - item;
      var x = chabie.x;
      var y = chabie.y;
      if (y > 0 && x == 0)
      {
        return Direction.Up;
      }

      if (y < 0 && x == 0)
      {
        return Direction.Down;
      }

      if (x > 0 && y == 0)
      {
        return Direction.Right;
      }

      if (x < 0 && y == 0)
      {
        return Direction.Left;
      }

      if (x > 0 && y > 0)
      {
        return Direction.RightUp;
      }

      if (x > 0 && y < 0)
      {
        return Direction.RightDown;
      }

      if (x < 0 && y > 0)
      {
        return Direction.LeftUp;
      }

      if (x < 0 && y < 0)
      {
        return Direction.LeftDown;
      }

      // Reached only when both blanks share a position.
      return Direction.Up;
    }

    /// <summary>
    /// Returns the sign of each axis of the offset from checkTarget to staticTarget, so (3,-2)
    /// gives (1,-1) and (0,4) gives (0,1).
    /// </summary>
    public static Vector2 GetFomatDirect(FightBlank checkTarget, FightBlank staticTarget)
    {
      var item = checkTarget.PosXy;
      var chabie = staticTarget.PosXy - item;
      var x = 0;
      var y = 0;
      if (chabie.y > 0)
      {
        y = 1;
      }

      if (chabie.y < 0)
      {
        y = -1;
      }

      if (chabie.x > 0)
      {
        x = 1;
      }

      if (chabie.x < 0)
      {
        x = -1;
      }

      return new Vector2(x, y);
    }


    /// <summary>
    /// 获取两个格子位置的方向 只能左右
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    public static Direction GetDirectOnlyLeftAndRight(FightBlank from, FightBlank to)
    {
      // Uses only the horizontal offset: positive gives Right, negative gives Left, and a
      // vertical-only or zero offset gives Up.
      var esName = to.PosXy;
      var item = from.PosXy;
      var chabie = esName - item;

      if (chabie.x > 0)
      {
        return Direction.Right;
      }

      if (chabie.x < 0)
      {
        return Direction.Left;
      }

      return Direction.Up;
    }

    /// <summary>
    /// 临时列表集合
    /// </summary>
    private static List<FightBlank> openList = new List<FightBlank>();

    /// <summary>
    /// openList, closeList and checkAllPoint are static and shared by every GetShortestPath call,
    /// which clears them at its start, so the search must not be re-entered while it runs.
    /// checkAllPoint records each blank whose PathParent was written, so the parents can be reset
    /// afterwards.
    /// </summary>
    private static List<FightBlank> closeList = new List<FightBlank>();

    /// <summary>
    /// 遍历点 清空parent
    /// </summary>
    private static List<FightBlank> checkAllPoint = new List<FightBlank>();

    /// <summary>
    /// 获取 最短路径的集合
    /// </summary>
    /// <param name="mgr"></param>
    /// <param name="targetBlank"></param>
    /// <returns></returns>
    public static List<FightBlank> GetShortestPath(FightHeroMgr mgr, FightBlank targetBlank)
    {
      // Builds the blanks a unit steps through to reach targetBlank, excluding its start and
      // ending at the target. The unit's own blank as target gives an empty path.
      List<FightBlank> path = new List<FightBlank>();
      if (targetBlank == mgr.MyFightBlank)
      {
        return path;
      }

      // 马, 车, 兵, 弓 and 炮 units move in a single step, so their path is just the target blank and
      // no search runs.
      bool b1 = mgr.FightHeroData.Character == Character.马;
      bool b2 = mgr.FightHeroData.Character == Character.车;
      bool b3 = mgr.FightHeroData.Character == Character.兵;
      bool b4 = mgr.FightHeroData.Character == Character.弓;
      bool b5 = mgr.FightHeroData.Character == Character.炮;
      if (b1 ||
          b2 ||
          b3 ||
          b4 ||
          b5)
      {
        path.Add(targetBlank);
        return path;
      }

      // Other units use a greedy best-first search: each round expands the open blank closest to
      // the target by Manhattan distance. Expansion goes through GetNearCanWalkBlanks, so the
      // search stays within MoveRange measured from the unit's blank and cannot cross occupied
      // cells. The search also adds to the unit's partner and enemy move-range lists along the
      // way.
      openList.Clear();
      closeList.Clear();

      checkAllPoint.Clear();
      // Resetting the target's parent keeps the backtrack below from following a link left by an
      // earlier search.
      targetBlank.PathParent = null;

      openList.Add(mgr.MyFightBlank);
      var index2 = targetBlank;
      while (openList.Count != 0)
      {
        var val = 99;
        // A value of 0 means the chosen open blank is the target itself, which ends the search
        // before it is expanded. If the open list empties first, index2 is the last blank expanded
        // and the path below leads there instead.
        index2 = GetMinValBlank(openList, targetBlank, out val);

        //找到目标
        if (val == 0)
        {
          break;
        }

        openList.Remove(index2);
        closeList.Add(index2);
        var clonePositions = GetNearCanWalkBlanks(index2.PosXy, mgr).ToList();
        //得到的所有范围内的格子
        foreach (var hasItem in clonePositions)
        {
          //关闭列表中的格子 寻找
          if (closeList.Contains(hasItem))
          {
            continue;
          }

          // A blank that is still open can be added again, and its parent is then overwritten with
          // the blank expanded most recently; closed blanks are never reopened.
          hasItem.PathParent = index2;
          checkAllPoint.Add(hasItem);
          openList.Add(hasItem);
        }
      }

      //找到了目标
      while (index2.PathParent != null)
      {
        // Backtracking follows PathParent links from the end blank until one without a parent,
        // which leaves the start out. The list is then reversed into walking order.
        path.Add(index2);
        index2 = index2.PathParent;
      }

      path.Reverse(0, path.Count);

      // Parents are cleared on every blank touched so the next search starts from clean links.
      foreach (var item in checkAllPoint)
      {
        item.PathParent = null;
      }

      return path;
    }

    /// <summary>
    /// 获取最小估值
    /// </summary>
    /// <param name="curOpenList"></param>
    /// <param name="targetBlank"></param>
    /// <param name="moveVal"></param>
    /// <returns></returns>
    private static FightBlank GetMinValBlank(List<FightBlank> curOpenList, FightBlank targetBlank, out int moveVal)
    {
      // Scans the open list for the blank with the smallest Manhattan distance to the target,
      // keeping the first one on ties. For a blank at (1,3) and a target at (4,1) the value is 3 +
      // 2 = 5. An empty list returns null with moveVal 99.
      FightBlank index = null;
      var val = 99;
      foreach (var item in curOpenList)
      {
        //横
        var abs1 = Mathf.Abs(item.PosXy.x - targetBlank.PosXy.x);
        //竖
        var abs2 = Mathf.Abs(item.PosXy.y - targetBlank.PosXy.y);
        var xx = abs1 + abs2;
        if (xx < val)
        {
          val = xx;
          index = item;
        }
      }

      moveVal = val;
      return index;
    }

    /// <summary>
    /// Manhattan distance between two blanks, so (0,0) to (2,3) gives 5. A null blank on either
    /// side also gives 0, the same value as two equal blanks.
    /// </summary>
    public static int GetBlankDicVal(FightBlank a, FightBlank b)
    {
      if (b == null || a == null)
      {
        return 0;
      }
      else
      {
        //横
        var abs1 = Mathf.Abs(a.PosXy.x - b.PosXy.x);
        //竖
        var abs2 = Mathf.Abs(a.PosXy.y - b.PosXy.y);
        var xx = abs1 + abs2;
        return xx;
      }
    }

    /// <summary>
    /// Shoves mover one cell away from fromTarget and starts the move animation. The first
    /// candidate is the cell straight away from fromTarget along the sign vector of their offset.
    /// If that cell is off the board or occupied, two side cells are tried in order. For example,
    /// with fromTarget at (2,3) and mover at (2,4), the candidates are (2,5), then (1,5), then
    /// (3,5). The chosen blank is returned, or null when all three are blocked and the mover stays
    /// put.
    /// </summary>
    public static FightBlank MoveOutFromTarget(FightHeroMgr mover, FightHeroMgr fromTarget)
    {
      var direct = GetFomatDirect(fromTarget.MyFightBlank, mover.MyFightBlank);
      var dic = Get8Direct(fromTarget.MyFightBlank, mover.MyFightBlank);
      //先找出最远的距离
      var staticMove = (Vector2)mover.MyFightBlank.PosXy + direct;
      var rangeMoves = new List<Vector2> {staticMove};
      //再找他紧挨着的另外两边 如果他不能移动到这里 就要依次寻找能移动的地方
      //方向修改后 左右和前方都是可选的
      var backStaticMove = staticMove;
      var right = staticMove;
      // For axis pushes the alternates flank the straight candidate. For diagonal pushes they are
      // the mover's own orthogonal neighbours on the push side, so pushing RightUp from (2,2)
      // tries (3,3), then (2,3), then (3,2).
      switch (dic)
      {
        case Direction.Up:
        {
          backStaticMove = staticMove + new Vector2(-1, 0);
          right = staticMove + new Vector2(1, 0);
          break;
        }

        case Direction.Down:
        {
          backStaticMove = staticMove + new Vector2(-1, 0);
          right = staticMove + new Vector2(1, 0);
          break;
        }

        case Direction.Left:
        {
          backStaticMove = staticMove + new Vector2(0, 1);
          right = staticMove + new Vector2(0, -1);
          break;
        }

        case Direction.Right:
        {
          backStaticMove = staticMove + new Vector2(0, 1);
          right = staticMove + new Vector2(0, -1);
          break;
        }

        case Direction.LeftUp:
        {
          backStaticMove = staticMove + new Vector2(1, 0);
          right = staticMove + new Vector2(0, -1);
          break;
        }

        case Direction.LeftDown:
        {
          backStaticMove = staticMove + new Vector2(0, 1);
          right = staticMove + new Vector2(1, 0);
          break;
        }

        case Direction.RightUp:
        {
          backStaticMove = staticMove + new Vector2(-1, 0);
          right = staticMove + new Vector2(0, -1);
          break;
        }

        case Direction.RightDown:
        {
          backStaticMove = staticMove + new Vector2(0, 1);
          right = staticMove + new Vector2(-1, 0);
          break;
        }
      }

      rangeMoves.Add(backStaticMove);
      rangeMoves.Add(right);

      FightBlank moveBlank = null;
      //移除重复的
      rangeMoves = rangeMoves.Distinct().ToList();
      //循环获取能移动的那个格子
      foreach (var item in rangeMoves)
      {
        // Candidates are tried in order and the first on-board empty blank wins; Distinct only
        // matters if two candidates coincide.
        var fightBlank = U3dFightMgr.Instance.GetBlank(item);
        if (fightBlank == null)
        {
          continue;
        }

        if (fightBlank.CurHero != null)
        {
          continue;
        }

        moveBlank = fightBlank;
        break;
      }

      //移动到找到的格子
      if (moveBlank != null)
      {
        // The unit's object is re-parented to the new blank in the callback once MoveToBlank
        // finishes, while the blank is returned at once without waiting.
        FightActionMgr.Instance.MoveToBlank(mover, moveBlank, () =>
        {
          mover.U3DHero.ObjPosition.SetParent(moveBlank.transform);
          mover.U3DHero.ObjPosition.localPosition = Vector3.zero;
        });
      }

      return moveBlank;
    }

    /// <summary>
    /// 查找炮兵的攻击目标 炮兵只有直线 攻击目标只有第二个点 且攻击目标点没有障碍
    /// </summary>
    public static void FindPaoBingTargets(FightHeroMgr mgr)
    {
      // Builds 炮 targets as a map from an enemy's blank to the blank the 炮 should fire from. From
      // every walkable blank and its own blank it looks along the four axes at the second unit on
      // each line, counting past empty cells and regardless of the first unit's side. The second
      // unit is taken when it is a living enemy. Standing at (2,2) with a friend at (2,4) and an
      // enemy at (2,6), the enemy's blank is recorded with (2,2) as the firing blank.
      mgr.TempEnemyCanBeAttack.Clear();
      var result = mgr.TempWalkRangeBlanks;
      // This appends the unit's own blank to TempWalkRangeBlanks itself, not to a copy, so the
      // walk list includes it afterwards.
      result.Add(mgr.MyFightBlank);
      var isPlayer = mgr.FightHeroData.IsPlayer;
      var rangeGroup = new List<List<FightHeroMgr>>();
      foreach (var item in result)
      {
        rangeGroup.Clear();
        var upGroup = GetLineHeros(mgr, item, Direction.Right);
        var downGroup = GetLineHeros(mgr, item, Direction.Left);
        var leftGroup = GetLineHeros(mgr, item, Direction.Up);
        var rightGroup = GetLineHeros(mgr, item, Direction.Down);
        rangeGroup.Add(upGroup);
        rangeGroup.Add(downGroup);
        rangeGroup.Add(leftGroup);
        rangeGroup.Add(rightGroup);
        foreach (var temp in rangeGroup)
        {
          // Each group holds the living units on that line in order of distance, so index 1 is the
          // unit just past the first one.
          if (temp.Count > 1)
          {
            var innerTarget = temp[1];
            //查找第二个目标 根据目标的最近格子反向设置目标
            if (innerTarget.FightHeroData.IsPlayer != isPlayer && !innerTarget.FightHeroData.IsDead)
            {
              mgr.TempEnemyCanBeAttack.TryAddOrUpdateValue(temp[1].MyFightBlank, item);
            }
          }
        }
      }

      //循环那些可以直线直接击中敌方
      //判断移动的敌人 是否保持十字距离1 如果是的话
      //目标移动到x点 只能攻击到x-1 不能攻击x     :目标6点 只能攻击 5点
      //目标移动到x + 1点   不能攻击x-1 依旧可以攻击x  :目标6点 只能攻击 7点
      foreach (var nearEnemy in mgr.TempEnemyInMoveRange)
      {
        // Each enemy that stopped a line walk is paired with the cell just before it on the 炮's
        // side, the last blank that walk reached. An enemy straight above at (2,6) is paired with
        // (2,5).
        var eDir = Get4Direct(mgr.MyFightBlank, nearEnemy.MyFightBlank);
        switch (eDir)
        {
          case Direction.Up:
          {
            var nSelfTarget = U3dFightMgr.Instance.GetBlank((Vector2)nearEnemy.MyFightBlank.PosXy - new Vector2(0, 1));
            mgr.TempEnemyCanBeAttack.TryAddOrUpdateValue(nearEnemy.MyFightBlank, nSelfTarget);
            break;
          }
          case Direction.Down:
          {
            var nSelfTarget = U3dFightMgr.Instance.GetBlank((Vector2)nearEnemy.MyFightBlank.PosXy + new Vector2(0, 1));
            mgr.TempEnemyCanBeAttack.TryAddOrUpdateValue(nearEnemy.MyFightBlank, nSelfTarget);
            break;
          }
          case Direction.Left:
          {
            var nSelfTarget = U3dFightMgr.Instance.GetBlank((Vector2)nearEnemy.MyFightBlank.PosXy + new Vector2(1, 0));
            mgr.TempEnemyCanBeAttack.TryAddOrUpdateValue(nearEnemy.MyFightBlank, nSelfTarget);
            break;
          }
          case Direction.Right:
          {
            var nSelfTarget = U3dFightMgr.Instance.GetBlank((Vector2)nearEnemy.MyFightBlank.PosXy - new Vector2(1, 0));
            mgr.TempEnemyCanBeAttack.TryAddOrUpdateValue(nearEnemy.MyFightBlank, nSelfTarget);
            break;
          }
        }
      }
    }

    /// <summary>
    /// 查找弓兵的攻击目标
    /// </summary>
    public static void FindGongBingTargets(FightHeroMgr mgr)
    {
      // Builds 弓 targets as a map from an enemy's blank to the blank the 弓 shoots from. For each
      // candidate blank, directions that already have a living enemy directly adjacent are
      // skipped. In the other directions the first living enemy two or three cells away is
      // targeted, and friends in between do not block the shot.
      mgr.TempEnemyCanBeAttack.Clear();
      var result = mgr.TempWalkRangeBlanks;
      // The own blank is appended to TempWalkRangeBlanks itself, and the whole list is then
      // reversed in place. The own blank is therefore processed first, and the walk list is left
      // reversed.
      result.Add(mgr.MyFightBlank);
      result.Reverse(0, result.Count);
      var rangeGroup = new List<List<FightHeroMgr>>();
      foreach (var item in result)
      {
        rangeGroup.Clear();

        // The adjacency test is centred on the candidate blank, so an enemy next to that blank
        // blocks the ranged check in its direction only.
        var innerTargets = GetNearCorssEnemysWithDic(mgr, item.PosXy);
        var innerKeys = innerTargets.Keys.ToList();
        if (!innerKeys.Contains(Direction.Right))
        {
          // jump 1 and side 3 make GetLineEnemys check steps 2 and 3 from the candidate blank.
          var upGroup2 = GetLineEnemys(mgr, item, Direction.Right, 1, 3);
          rangeGroup.Add(upGroup2);
        }

        if (!innerKeys.Contains(Direction.Left))
        {
          var downGroup2 = GetLineEnemys(mgr, item, Direction.Left, 1, 3);
          rangeGroup.Add(downGroup2);
        }

        if (!innerKeys.Contains(Direction.Up))
        {
          var leftGroup2 = GetLineEnemys(mgr, item, Direction.Up, 1, 3);
          rangeGroup.Add(leftGroup2);
        }

        if (!innerKeys.Contains(Direction.Down))
        {
          var rightGroup2 = GetLineEnemys(mgr, item, Direction.Down, 1, 3);
          rangeGroup.Add(rightGroup2);
        }

        foreach (var temp in rangeGroup)
        {
          if (temp.Count > 0)
          {
            mgr.TempEnemyCanBeAttack.TryAddOrUpdateValue(temp[0].MyFightBlank, item);
          }
        }
      }

      // Enemies on the cross next to the current blank are added last, with the current blank as
      // the shooting spot, but only when no other blank has already claimed them.
      var canAttackNerHeros = GetNearCorssEnemys(mgr);
      foreach (var nearEnemy in canAttackNerHeros)
      {
        if (!mgr.TempEnemyCanBeAttack.ContainsKey(nearEnemy.MyFightBlank))
        {
          mgr.TempEnemyCanBeAttack.Add(nearEnemy.MyFightBlank, mgr.MyFightBlank);
        }
      }
    }


    /// <summary>
    /// 查找封装的 攻击目标
    /// </summary>
    public static void GetMyAttackTargets(FightHeroMgr mgr)
    {
      // Rebuilds TempEnemyCanBeAttack from the walk and move-range lists GetHeroWalkPath filled,
      // so it must run after that call for the same unit. Each entry maps an enemy's blank to the
      // blank the unit would attack from. For 车 and 马 line or jump targets the two are the same
      // blank, meaning the attack moves onto the enemy.
      var result = new Dictionary<FightBlank, FightBlank>();
      // A unit with LimitActiveAttack ends with an empty target map.
      if (mgr.FightHeroData.LimitActiveAttack)
      {
        mgr.TempEnemyCanBeAttack.Clear();
        return;
      }

      var character = mgr.FightHeroData.Character;
      // 车 attacks by moving onto an enemy that stopped one of its straight-line walks, so each
      // such enemy's blank maps to itself.
      if (character == Character.车) //我是车 只可能打到在车路线上有敌人
      {
        foreach (var item in mgr.TempEnemyInMoveRange)
        {
          result.Add(item.MyFightBlank, item.MyFightBlank);
        }

        mgr.TempEnemyCanBeAttack = result;
      }
      else if (character == Character.马) //我是马 只可能打到在马路线上有敌人
      {
        foreach (var item in mgr.TempEnemyInMoveRange)
        {
          result.Add(item.MyFightBlank, item.MyFightBlank);
        }

        mgr.TempEnemyCanBeAttack = result;
        // 马 can also hit enemies on its cross neighbours without moving, recorded with its own
        // blank as the attack spot and added after the jump targets.
        var nears = GetNearCorssEnemys(mgr);
        foreach (var item in nears)
        {
          mgr.TempEnemyCanBeAttack.Add(item.MyFightBlank, mgr.MyFightBlank);
        }
      }
      else if (character == Character.相) //我是象 可能打到 移动范围的斜对方向
      {
        // 相 hits enemies that bordered its flood fill from where it stands. It also hits enemies
        // in the eight cells around any walkable blank, from that blank, and the first blank that
        // reaches an enemy keeps the entry.
        foreach (var item in mgr.TempEnemyInMoveRange)
        {
          result.Add(item.MyFightBlank, mgr.MyFightBlank);
        }

        foreach (var item in mgr.TempWalkRangeBlanks)
        {
          var curItemCanAttacks = GetNearEnemys(mgr, item.PosXy);
          foreach (var temp in curItemCanAttacks)
          {
            if (!result.ContainsKey(temp.MyFightBlank))
            {
              result.Add(temp.MyFightBlank, item);
            }
          }
        }

        mgr.TempEnemyCanBeAttack = result;
      }
      else if (character == Character.炮) //炮
      {
        FindPaoBingTargets(mgr);
      }
      else if (character == Character.弓) //弓
      {
        FindGongBingTargets(mgr);
      }
      else //兵头马面随便打 都是打四个方向的人
      {
        // All other characters hit their cross neighbours. The own blank is appended to
        // TempWalkRangeBlanks itself, and the living enemies on each blank's four cross cells are
        // mapped to the first blank that reaches them.
        var result2 = mgr.TempWalkRangeBlanks;
        result2.Add(mgr.MyFightBlank);
        foreach (var item in result2)
        {
          var targets = GetEnemyInBlanks(GetNearCrossBlanks(item.PosXy).ToList(), mgr);
          foreach (var xtemp in targets)
          {
            if (!result.ContainsKey(xtemp.MyFightBlank))
            {
              result.Add(xtemp.MyFightBlank, item);
            }
          }
        }

        mgr.TempEnemyCanBeAttack = result;
      }
    }


    /// <summary>
    /// 根据目前的位置 找到可以打的目标
    /// </summary>
    /// <param name="mgr"></param>
    /// <returns></returns>
    public static List<FightHeroMgr> FindAttackTargetsInCurPosition(FightHeroMgr mgr)
    {
      // Lists the enemies the unit can hit from its current blank without moving, with the
      // per-character reach used by GetMyAttackTargets. A unit with LimitActiveAttack gets an
      // empty list.
      var result = new List<FightHeroMgr>();

      var character = mgr.FightHeroData.Character;
      if (mgr.FightHeroData.LimitActiveAttack)
      {
        return result;
      }

      // 相 hits any living enemy in the eight cells around it.
      if (character == Character.相) //我是象 可能打到 移动范围的斜对方向
      {
        result = GetNearEnemys(mgr);
        return result;
      }

      // 弓 checks each axis up to three cells out, passing over empty cells and friends. The first
      // enemy found ends that axis and counts as a target only when it is two or three cells away.
      // An adjacent enemy blocks the ranged shot and is added instead by the cross check below.
      if (character == Character.弓) //弓
      {
        var curBlank = mgr.MyFightBlank.PosXy;
        var dics = new List<Vector2>
          {
            Vector2.up, Vector2.down, Vector2.left, Vector2.right
          };
        var isPlayer = mgr.FightHeroData.IsPlayer;
        foreach (var item in dics)
        {
          for (var i = 0; i < 3; i++)
          {
            var innerAdd = item + item * i;
            var fromPos = (Vector2)curBlank + innerAdd;
            var fromBlank = U3dFightMgr.Instance.GetBlank(fromPos);
            if (fromBlank == null)
            {
              break;
            }

            var hero = fromBlank.CurHero;
            if (hero == null)
            {
              continue;
            }

            var hMgr = FightMainMgr.Instance.GetMapHeroMgr(hero);

            if (isPlayer != hMgr.FightHeroData.IsPlayer)
            {
              if (i == 0)
              {
                break;
              }

              result.Add(hMgr);
              break;
            }
          }
        }

        //如果四周有敌人 添加四周的人 为可攻击
        var nearMgrs = GetNearCorssEnemys(mgr);
        foreach (var item in nearMgrs)
        {
          if (!result.Contains(item))
          {
            result.Add(item);
          }
        }

        return result;
      }

      //炮兵 只可能在同一行 且不越过障碍
      if (character == Character.炮) //炮
      {
        // 炮 counts units along each axis up to nine cells, skipping empty cells, and targets the
        // second unit only when it is an enemy. If the second unit is a friend the axis gives
        // nothing, since later units never bring the count back to 2.
        var curBlank = mgr.MyFightBlank.PosXy;
        var dics = new List<Vector2>
          {
            Vector2.up, Vector2.down, Vector2.left, Vector2.right
          };
        var isPlayer = mgr.FightHeroData.IsPlayer;
        foreach (var innerDic in dics)
        {
          var mCount = 0;
          for (var i = 0; i < 9; i++)
          {
            var innerAdd = innerDic + innerDic * i;
            var fromPos = (Vector2)curBlank + innerAdd;
            var fromBlank = U3dFightMgr.Instance.GetBlank(fromPos);
            if (fromBlank == null)
            {
              break;
            }

            var hero = fromBlank.CurHero;
            if (hero == null)
            {
              continue;
            }

            var hMgr = FightMainMgr.Instance.GetMapHeroMgr(hero);
            mCount++;
            if (mCount == 2 && hMgr.FightHeroData.IsPlayer != isPlayer) //只有第二个敌人 不是队友的时候
            {
              result.Add(hMgr);
              break;
            }
          }
        }

        //找到那些上个格子是王位的 但是本次移动方向改变了的敌人
        var tos = mgr.MyLastFightBlank;
        // A MyLastFightBlank different from MyFightBlank means the unit moved this turn; then only
        // the enemy directly ahead in that move's direction is added. Moving up from (2,2) to
        // (2,4) checks (2,5). A unit that did not move adds every cross-adjacent enemy instead.
        if (tos != mgr.MyFightBlank)
        {
          var direc = Get4Direct(tos, mgr.MyFightBlank);
          FightHeroMgr enemyAhead = null;
          switch (direc)
          {
            case Direction.Up:
            {
              enemyAhead = GetEnemysWithPos(mgr, (Vector2)mgr.MyFightBlank.PosXy + new Vector2(0, 1));
              break;
            }

            case Direction.Down:
            {
              enemyAhead = GetEnemysWithPos(mgr, (Vector2)mgr.MyFightBlank.PosXy - new Vector2(0, 1));
              break;
            }

            case Direction.Left:
            {
              enemyAhead = GetEnemysWithPos(mgr, (Vector2)mgr.MyFightBlank.PosXy - new Vector2(1, 0));
              break;
            }

            case Direction.Right:
            {
              enemyAhead = GetEnemysWithPos(mgr, (Vector2)mgr.MyFightBlank.PosXy + new Vector2(1, 0));
              break;
            }
          }

          if (enemyAhead != null)
          {
            result.Add(enemyAhead);
          }
        }
        else
        {
          var nearMgrs = GetNearCorssEnemys(mgr);
          foreach (var item in nearMgrs)
          {
            result.Add(item);
          }
        }

        return result;
      }

      // Every other character hits the living enemies on its four cross neighbours.
      result = GetNearCorssEnemys(mgr);
      return result;
    }

    #endregion

    #region 伤害计算

    /// <summary>
    /// 实体计算伤害
    /// 攻击者的攻击乘以 倍率 - 防守者的防守 为伤害 倍率默认为1
    /// </summary>
    /// <param name="attackerMgr"></param>
    /// <param name="hurterMgr"></param>
    /// <param name="withHp"></param>
    /// <returns></returns>
    public static HurtInfo GetDamage(FightHeroMgr attackerMgr, FightHeroMgr hurterMgr, int withHp = 0)
    {
      // Rolls one attack between two units, filling crit, magic flag, positions, attack count and
      // the base and equipment damage parts. The HurtInfo is built with the attacker's unit count
      // before the null check, so a missing attacker gives a count of 0 and no damage set.
      var result = new HurtInfo(attackerMgr == null ? 0 : attackerMgr.FightHeroData.Count);
      if (attackerMgr == null || hurterMgr == null)
      {
        Debug.LogError("GetDamage 的参数存在空的,attackerMgr 或者 hurterMgr 为空");
        return result;
      }

      result.IsMagicAttack = attackerMgr.FightHeroData.Config.AttackIsMagic;
      result.Attacker = attackerMgr.MyFightBlank;
      result.Hurter = hurterMgr.MyFightBlank;
      result.AttackCount = attackerMgr.FightHeroData.CurAtkCount;
      var attacker = attackerMgr.FightHeroData;
      var hurter = hurterMgr.FightHeroData;

      // Crit chance is in percent. For attacker Spd 16, defender Spd 9 and no crit stats, 5 + 3*4
      // - 3 = 14. Random.Range(0, 100) returns an integer from 0 to 99, so rolls 0 to 13 crit.
      // Critical raises the chance and CriticalDef lowers it point for point.
      var critChance = 5 + 3 * Mathf.Sqrt(attacker.Spd) - Mathf.Sqrt(hurter.Spd) + attacker.Critical - hurter.CriticalDef;
      if (Random.Range(0, 100) < critChance)
      {
        //必杀
        result.IsCritical = true;
      }

      //防御贯穿无视对方的防御百分比
      var defFan = attacker.FangyuWuShi;

      //防御贯穿直接抵消防御之外的值
      var defGuanChuan = attacker.FangyuGuanChuan;
      // An IsZhuanShou defender cancels both the attacker's percentage defence ignore and its flat
      // defence penetration.
      if (hurter.IsZhuanShou)
      {
        defFan = 0;
        defGuanChuan = 0;
      }

      // Effective defence is Def reduced by FangyuWuShi percent, then by flat FangyuGuanChuan, and
      // floored at 0. Def 20 with 25% ignore and 3 penetration gives 20*0.75 - 3 = 12.
      var defRaw = hurter.Def * (1 - defFan * 0.01f) - defGuanChuan;
      defRaw = Mathf.Max(defRaw, 0);
      float attackFac = GameGloble.Data.GetGame().AttackFactor1;
      // AttackFactor1 applies when Power is at least the effective defence and AttackFactor2 when
      // it is below, so separate settings scale the gain side and the loss side of the Power gap.
      if (attacker.Power < defRaw)
      {
        attackFac = GameGloble.Data.GetGame().AttackFactor2;
      }

      // Base and equipment damage share the multiplier 1 + factor*(Power - defence). With factor
      // 0.05, Power 20 and defence 12 the multiplier is 1.4, so BaseAtk 50 gives 70 before
      // rounding.
      var damageIfCalYz = ((1 + attackFac * (attacker.Power - defRaw)) * attacker.BaseAtk);
      var damageEquipIfCalYz = ((1 + attackFac * (attacker.Power - defRaw)) * attacker.EquipAtk);

      // A crit multiplies both parts by 1 + AttackCriticalAdd before they are rounded to whole
      // numbers.
      if (result.IsCritical)
      {
        //必杀加成
        damageIfCalYz += damageIfCalYz * GameGloble.Data.GetGame().AttackCriticalAdd;
        damageEquipIfCalYz += damageEquipIfCalYz * GameGloble.Data.GetGame().AttackCriticalAdd;
      }

      result.Damage = Mathf.RoundToInt(damageIfCalYz);
      result.DamageEquip = Mathf.RoundToInt(damageEquipIfCalYz);
      // The crit tip shows on the attacker; otherwise the crit-resistance tip shows on a defender
      // with CriticalDef. The penetration and 复数异常 tips depend only on the attacker's stats, not
      // on this particular hit.
      if (result.IsCritical) //如果是必杀 显示提示
      {
        attackerMgr.TriggerSkillTip("必杀攻击");
      }
      else
      {
        if (hurter.CriticalDef != 0)
        {
          hurterMgr.TriggerSkillTip("必杀耐性");
        }
      }

      //防御贯穿触发技能
      if (attacker.FangyuGuanChuan != 0)
      {
        attackerMgr.TriggerSkillTip("防御贯穿");
      }

      //处理复数异常 
      if (attacker.FuShuYiChang)
      {
        attackerMgr.TriggerSkillTip("复数异常");
      }

      return result;
    }

    /// <summary>
    /// Reduces incoming physical damage by a defence share of def/(def+120), so Def 40 removes 25%.
    /// JvDaShenQu percent is then removed, JiaoXiaoShenQu percent added, and IsZhuanShou keeps 60%.
    /// For 100 damage, Def 40, JvDaShenQu 10, no JiaoXiaoShenQu and IsZhuanShou: 100*0.75*0.9*0.6 =
    /// 40.5, truncated to 40.
    /// </summary>
    public static int GetPhysicsSubDamage(FightHeroMgr mgr, int dmg)
    {
      var def = mgr.FightHeroData.Def;
      float xishu = def / (float)(def + 120);
      var result = dmg * (1 - xishu) * (1 - mgr.FightHeroData.JvDaShenQu * 0.01f) * (1 + mgr.FightHeroData.JiaoXiaoShenQu * 0.01f);
      //回避影响
      if (mgr.FightHeroData.IsZhuanShou)
      {
        result = result * 0.6f;
      }

      return (int)result;
    }

    /// <summary>
    /// Magic damage passes through unchanged.
    /// </summary>
    public static int GetMagicSubDamage(FightHeroMgr mgr, int dmg)
    {
      return dmg;
    }


    /// <summary>
    /// Runs a hit through both sides' damage skills in a fixed order. The raw hit is stored as the
    /// attacker's LastHitInfo, and the attacker's AddDamage skills run. That value becomes the
    /// defender's LastHurtInfo, and the defender's SubDamage skills run. The result is read back
    /// from the defender's LastHurtInfo after its skills have run.
    /// </summary>
    public static HurtInfo GetDamageCacalateSkill(FightHeroMgr attackerMgr, FightHeroMgr hurterMgr)
    {
      var hinfo = GetDamage(attackerMgr, hurterMgr);
      //保存我的本次打击数值 为了技能的计算
      attackerMgr.FightHeroData.LastHitInfo = hinfo;
      attackerMgr.CheckDoSkillOnlyType(attackerMgr.SkillFuncsOnHitEnemyBefore, SkillType.AddDamage);
      hurterMgr.FightHeroData.LastHurtInfo = attackerMgr.FightHeroData.LastHitInfo;
      hurterMgr.CheckDoSkillOnlyType(hurterMgr.SkillFuncsOnSelfHurtBefore, SkillType.SubDamage);
      return hurterMgr.FightHeroData.LastHurtInfo;
    }

    /// <summary>
    /// Buff damage is the buff's fixed BaseBuffDmg, marked as magic, with the target's own unit
    /// count on the HurtInfo; no attacker stats or crit roll are involved.
    /// </summary>
    public static HurtInfo GetBuffDamage(FightHeroMgr target, FightBuff buff)
    {
      var attackValue = buff.BaseBuffDmg;

      var re = new HurtInfo(target.FightHeroData.Count);
      re.IsMagicAttack = true;
      re.Damage = attackValue;
      return re;
    }

    #endregion

    #region 技能目标查找相关

    /// <summary>
    /// Picks targets for a role-level spell by MagicTarget. The team lists are ToList copies and
    /// are not filtered for death, unlike the AllHeros case. The random cases pick one or two
    /// members from those copies, and an unlisted target type returns an empty list.
    /// </summary>
    public static List<FightHeroMgr> RoleGetTargets(MagicTarget targetType)
    {
      var result = new List<FightHeroMgr>();
      var partners = FightMainMgr.Instance.TeamPlayers.ToList();
      var enemys2 = FightMainMgr.Instance.TeamEnemys.ToList();
      switch (targetType)
      {
        case MagicTarget.TeamEnemy:
        {
          result = enemys2;
          break;
        }
        case MagicTarget.TeamPlayer:
        {
          result = partners;
          break;
        }
        case MagicTarget.AllHeros:
        {
          var allLives = FightMainMgr.Instance.AllHeros.Where(p => !p.FightHeroData.IsDead).ToList();
          result.AddRange(allLives);
          break;
        }
        case MagicTarget.RandomPlayer1:
        {
          result.Add(GameHelp.Random(partners));
          break;
        }
        case MagicTarget.RandomEnemy1:
        {
          result.Add(GameHelp.Random(enemys2));
          break;
        }
        case MagicTarget.RandomPlayer2:
        {
          result.AddRange(GameHelp.RandomCount(partners, 2, false));
          break;
        }
        case MagicTarget.RandomEnemy2:
        {
          result.AddRange(GameHelp.RandomCount(enemys2, 2, false));
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// 依据施法者和目标类型获取目标
    /// </summary>
    /// <param name="mgr"></param>
    /// <param name="skillTarget"></param>
    /// <returns></returns>
    public static List<FightHeroMgr> GetSkillTarget(FightHeroMgr mgr, SkillTarget skillTarget)
    {
      // Resolves a SkillTarget to units relative to the caster's side and position. Most cases
      // filter by side, life or race, and the near cases use the caster's UseMagicDic as the ring
      // count for GetNearBlanks. Nulls from single-pick cases, such as a missing current target or
      // no matching partner, are removed at the end.
      var result = new List<FightHeroMgr>();
      var isparter = mgr.FightHeroData.IsPlayer;

      switch (skillTarget)
      {
        // MyTeam includes dead members and the caster itself.
        case SkillTarget.MyTeam: //自己的队友
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter)
            {
              result.Add(item);
            }
          }

          break;
        }
        // GetAllLivePartners supplies the caster's living team; the IsPlayer test is repeated
        // here, and the race variants below add a race test on top.
        case SkillTarget.MyTeamLive: //自己的队友 活着的
        {
          var parters = GetAllLivePartners(mgr);
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter)
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.MyTeamLiveOnlyDemon: //自己的队友 活着的 魔族
        {
          var parters = GetAllLivePartners(mgr);
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.MyTeamLiveOnlyHum: //自己的队友 活着的 人族
        {
          var parters = GetAllLivePartners(mgr);
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.MyTeamLiveOnlyNight: //自己的队友 活着的 暗夜
        {
          var parters = GetAllLivePartners(mgr);
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Night))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.MyTeamLiveOnlyUnDead: //自己的队友 活着的 亡灵
        {
          var parters = GetAllLivePartners(mgr);
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
            {
              result.Add(item);
            }
          }

          break;
        }
        // EnemyTeam keeps living units of the other side, while the race partner and race enemy
        // cases further down do not check IsDead.
        case SkillTarget.EnemyTeam: //敌人的队伍
        {
          var enemys = FightMainMgr.Instance.AllHeros;
          foreach (var item in enemys)
          {
            if (item.FightHeroData.IsPlayer != isparter && !item.FightHeroData.IsDead)
            {
              result.Add(item);
            }
          }

          break;
        }

        case SkillTarget.Self: //技能目标为自己
        {
          result.Add(mgr);
          break;
        }
        case SkillTarget.AllHeros: //所有活着的单位
        {
          var allActive = FightMainMgr.Instance.AllHeros.Where(p => !p.FightHeroData.IsDead).ToList();
          result.AddRange(allActive);
          break;
        }
        case SkillTarget.AllHeroExceptSelf: //除自己外所有活着的单位
        {
          var allActive = FightMainMgr.Instance.AllHeros.Where(p => p != mgr && !p.FightHeroData.IsDead).ToList();
          result.AddRange(allActive);
          break;
        }
        case SkillTarget.NearPartner: // 附近的队友	
        {
          result = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          break;
        }
        case SkillTarget.NearPartnerWithSelf: // 附近的队友 包含自己
        {
          result = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          if (!result.Contains(mgr))
          {
            result.Add(mgr);
          }

          break;
        }
        // Picks the first nearby partner that carries any debuff, meaning a FightBuff with IsBuff
        // false. The caster is not a candidate here but is in the WithSelf variant.
        case SkillTarget.NearPartnerOneHaveDebuff:
        {
          var heros = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          var target4 = heros.FirstOrDefault(p => p.FightBuffs.Exists(q => q.IsBuff == false));
          result.Add(target4);
          break;
        }
        case SkillTarget.NearPartnerOneHaveDebuffWithSelf:
        {
          var heros = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          if (!heros.Contains(mgr))
          {
            heros.Add(mgr);
          }

          var target4 = heros.FirstOrDefault(p => p.FightBuffs.Exists(q => q.IsBuff == false));
          result.Add(target4);
          break;
        }
        // FindHpLowTarget prefers a boss among the candidates, so a nearby boss partner is chosen
        // even at full health.
        case SkillTarget.NearPartnerHpLow: //附近 生命值最低的队友
        {
          var parters = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          var target = FindHpLowTarget(parters);
          result.Add(target);
          break;
        }
        case SkillTarget.NearPartnerHpLowWithSelf: //附近 生命值最低的队友
        {
          var parters = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          if (!parters.Contains(mgr))
          {
            parters.Add(mgr);
          }

          var target = FindHpLowTarget(parters);
          result.Add(target);
          break;
        }
        // Undead and Demon partners are removed before the low-health pick is made.
        case SkillTarget.NearPartnerHpLowNoUd: //附近 生命值最低的队友
        {
          var parters = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic).Where(p => !p.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                                                                                       && !p.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)).ToList();
          var target = FindHpLowTarget(parters);
          result.Add(target);
          break;
        }
        case SkillTarget.NearPartnerHpLowNoUdWithSelf: //附近 生命值最低的队友
        {
          var parters = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
          if (!parters.Contains(mgr))
          {
            parters.Add(mgr);
          }

          parters = parters.Where(p => !p.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                                       && !p.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)).ToList();
          var target = FindHpLowTarget(parters);
          result.Add(target);
          break;
        }
        case SkillTarget.MyCurTarget: //当前的正在攻击的目标
        {
          result.Add(mgr.MyCurAttackTarget);
          break;
        }
        case SkillTarget.NearEnemy:
        {
          result = GetNearEnemys(mgr, mgr.FightHeroData.UseMagicDic);
          break;
        }
        // GuanChuan targets the unit, of either side, on the cell behind the current target along
        // MyAttackDirect; no current target or an empty cell adds nothing.
        case SkillTarget.GuanChuan:
        {
          var inDirect = mgr.FightHeroData.MyAttackDirect;
          var myTar = mgr.MyCurAttackTarget;
          if (myTar != null)
          {
            var target = U3dFightMgr.Instance.GetBlank((Vector2)myTar.MyFightBlank.PosXy + (Vector2)inDirect);
            if (target != null && target.CurHero != null)
            {
              var target2 = FightMainMgr.Instance.GetMapHeroMgr(target.CurHero);
              result.Add(target2);
            }
          }

          break;
        }
        case SkillTarget.RacePartnerHum:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.RacePartnerUnDead:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.RacePartnerNight:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Night))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.RacePartnerDemo:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer == isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
            {
              result.Add(item);
            }
          }

          break;
        }
        //敌人的种族
        case SkillTarget.RaceEnemyHum:
        {
          // Race cases test FightRace membership on each unit's config, so a unit listing several
          // races can match more than one case.
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer != isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.RaceEnemyUnDead:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer != isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.RaceEnemyNe:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer != isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Night))
            {
              result.Add(item);
            }
          }

          break;
        }
        case SkillTarget.RaceEnemyDemo:
        {
          var parters = FightMainMgr.Instance.AllHeros;
          foreach (var item in parters)
          {
            if (item.FightHeroData.IsPlayer != isparter && item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
            {
              result.Add(item);
            }
          }

          break;
        }
        // Unlisted values return here as an empty list, before the null filter.
        default:
        {
          return result;
        }
      }

      result = result.Where(p => p != null).ToList();
      return result;
    }

    /// <summary>
    /// Interpolates a value by level in integer arithmetic, truncating the per-level gain (max -
    /// min) / countLv before multiplying. For min 10, max 25, countLv 10 and curLv 3: 15/10 = 1,
    /// times 3 gives 13, not 14.5. curLv 0 returns minVal without dividing.
    /// </summary>
    public static int GetProValue(int minVal, int maxVal, int curLv, int countLv)
    {
      if (curLv == 0)
      {
        return minVal;
      }

      //计算每点需要涨多少属性
      var levelGain = (maxVal - minVal) / countLv * curLv;

      return minVal + levelGain;
    }

    /// <summary>
    /// Chooses a heal target. The first boss in the list wins outright, whatever its health or
    /// state. Otherwise the living unit with the lowest Hp is chosen, the earliest on ties. If
    /// every unit is dead the first element is returned, and a null or empty list gives null.
    /// </summary>
    public static FightHeroMgr FindHpLowTarget(List<FightHeroMgr> targetMgrs)
    {
      if (targetMgrs == null || targetMgrs.Count == 0)
      {
        return null;
      }

      var boss = targetMgrs.FirstOrDefault(p => p.FightHeroData.IsBoss);
      if (boss != null)
      {
        return boss;
      }

      //找出剩余血量最少的 队友
      var minHp = 99999;
      // Starting from the first element with a 99999 ceiling means any living unit below that Hp
      // replaces it.
      var result = targetMgrs[0];
      foreach (var item in targetMgrs)
      {
        if (item.FightHeroData.IsDead)
        {
          continue;
        }

        var itemHp = item.FightHeroData.Hp;

        //选取活着的人中血量最低的
        if (itemHp < minHp)
        {
          minHp = itemHp;
          result = item;
        }
      }

      return result;
    }

    #endregion

    #region 英雄战斗次数

    /// <summary>
    /// Returns the owned Count of this hero, or 1 when the player does not own it.
    /// </summary>
    public static int GetHeroFightCount(HeroDefine config)
    {
      var have = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == config.GuidId);
      //没拥有这个英雄
      if (have == null)
      {
        return 1; //1个怪物
      }

      //拥有这个英雄
      var count = have.Count;
      return count;
    }
   
    /// <summary>
    /// 保存英雄的出战数量
    /// </summary>
    public static void StoreHeroGoCount(HeroDefine config, int count)
    {
      // Saved under a key made of 'GoCount' followed by the hero's GuidId.
      PlayerPrefs.SetInt("GoCount" + config.GuidId, count);
    }

    #endregion

    #region 检索能否移动到王位

    /// <summary>
    /// Classifies a blank as a king seat from the given side's point of view. For the player side,
    /// (2,0) is its own seat and (2,8) the enemy's; for the enemy side the two swap. Any other
    /// position gives Empty, so an enemy unit reaching (2,0) gets EnemyKingSeat.
    /// </summary>
    public static EndMoveInfo CheckMoveToKingSeat(FightBlank targetBlank, bool isPlayer)
    {
      var result = EndMoveInfo.Empty;

      var file = targetBlank.PosXy;
      if (file != new Vector2(2, 0) && file != new Vector2(2, 8))
      {
        return EndMoveInfo.Empty;
      }
      //我在攻击方
      if (isPlayer)
      {
        if (file == new Vector2(2, 0))
        {
          result = EndMoveInfo.MyKingSeat;
        }

        if (file == new Vector2(2, 8))
        {
          result = EndMoveInfo.EnemyKingSeat;
        }
      }
      else
      {
        if (file == new Vector2(2, 0))
        {
          result = EndMoveInfo.EnemyKingSeat;
        }

        if (file == new Vector2(2, 8))
        {
          result = EndMoveInfo.MyKingSeat;
        }
      }

      return result;
    }

    /// <summary>
    /// Same rule as the overload above, applied to the unit's current blank and side.
    /// </summary>
    public static EndMoveInfo CheckMoveToKingSeat(FightHeroMgr mgr)
    {
      var result = EndMoveInfo.Empty;
      var isPlayer = mgr.FightHeroData.IsPlayer;
      var file = mgr.MyFightBlank.PosXy;
      if (file != new Vector2(2, 0) && file != new Vector2(2, 8))
      {
        return EndMoveInfo.Empty;
      }

      if (isPlayer)
      {
        if (file == new Vector2(2, 0))
        {
          result = EndMoveInfo.MyKingSeat;
        }

        if (file == new Vector2(2, 8))
        {
          result = EndMoveInfo.EnemyKingSeat;
        }
      }
      else
      {
        if (file == new Vector2(2, 0))
        {
          result = EndMoveInfo.EnemyKingSeat;
        }

        if (file == new Vector2(2, 8))
        {
          result = EndMoveInfo.MyKingSeat;
        }
      }

      return result;
    }

    #endregion

    #region 战斗结算方面

    /// <summary>
    /// Extension that maps reward items to display items, turning the count into text and copying
    /// name, icon and MyRare.
    /// </summary>
    public static List<ItemInfo> ToItemInfo(this List<RewardItem> rewardItems)
    {
      var result = new List<ItemInfo>();
      foreach (var item in rewardItems)
      {
        var itemInfo = new ItemInfo()
        {
          DisplayCount = item.Count.ToString(),
          DisplayName = item.Name,
          IconName = item.ImageId,
          Rare = item.MyRare
        };
        result.Add(itemInfo);
      }

      return result;
    }

    /// <summary>
    /// Parses a reward string of entries separated by ';' or the full-width '；', each written as
    /// id_count. A missing or non-integer count becomes 0, display name and icons come from
    /// UIConst.GetDisplayInfo, and MyRare is set to Rare.N. Repeated ids are merged by adding their
    /// counts, so 'a_10;a_5' yields one item with count 15.
    /// </summary>
    public static List<RewardItem> GetRewardInfo(string ms)
    {
      var items = new List<RewardItem>();
      var rewardItems = ms.Split(new char[] {';', '；'}, StringSplitOptions.RemoveEmptyEntries);

      foreach (var item in rewardItems)
      {
        var innerRes = item.Split(new char[] {'_'}, StringSplitOptions.RemoveEmptyEntries);
        var targetId = innerRes[0];
        var count = 0;
        if (innerRes.Length > 1)
        {
          if (GameHelp.StrIsInt(innerRes[1]))
          {
            count = Convert.ToInt32(innerRes[1]);
          }
        }

        var newItem = new RewardItem()
        {
          TargetId = targetId,
          ImageId = targetId,
          Count = count,
          MyRare = Rare.N
        };
        //显示名称
        var resultpp = UIConst.GetDisplayInfo(targetId, true);
        // ImageId starts as the id and is overwritten here by the display icon.
        newItem.ImageId = resultpp.Icon;
        newItem.ImageId2 = resultpp.Icon2;
        newItem.Name = resultpp.DisplayName;

        var oldItem = items.FirstOrDefault(p => p.TargetId == newItem.TargetId);
        if (oldItem != null)
        {
          oldItem.Count += newItem.Count;
        }
        else
        {
          items.Add(newItem);
        }
      }

      return items;
    }

    #endregion

    #region 技能列表处理

    /// <summary>
    /// Finds targets for the spells that fire in the unit's current state. RecoverBegin,
    /// DamageBegin and EndMagicBegin each take skill names from their own skill list, and any other
    /// state returns an empty list. Each recognised skill name adds its own candidates, mostly from
    /// the enemies and partners within UseMagicDic. A unit with several such skills gets the union
    /// of their targets, de-duplicated.
    /// </summary>
    public static List<FightHeroMgr> GetMagicTargets(FightHeroMgr mgr)
    {
      var result = new List<FightHeroMgr>();
      if (mgr == null)
      {
        return result;
      }

      var stateSkillNames = new List<string>();
      var state = mgr.State;

      switch (state)
      {
        case HeroState.RecoverBegin:
        {
          stateSkillNames = mgr.SkillFuncsOnMagicRecover.Select(p => p.SkillName).ToList();
          break;
        }
        case HeroState.DamageBegin:
        {
          stateSkillNames = mgr.SkillFuncsOnMagicDamage.Select(p => p.SkillName).ToList();
          break;
        }
        case HeroState.EndMagicBegin:
        {
          stateSkillNames = mgr.SkillFuncsOnMagicInEndRound.Select(p => p.SkillName).ToList();
          break;
        }
      }

      // No skills for this state means no targets, before any neighbourhood search runs.
      if (stateSkillNames.Count == 0)
      {
        return result;
      }

      // The caster is appended to the nearby partner list so healing and buff branches can target
      // it; both lists hold only living units.
      var enemys = GetNearEnemys(mgr, mgr.FightHeroData.UseMagicDic);
      var partners = GetNearPartners(mgr, mgr.FightHeroData.UseMagicDic);
      if (!partners.Contains(mgr))
      {
        partners.Add(mgr);
      }

      foreach (var skillName in stateSkillNames)
      {
        // Skill names are matched by exact string, and a name with no branch adds nothing.
        if (skillName == "全体治疗")
        {
          //治疗受伤的 非魔族亡灵 未被诅咒的队友
          foreach (var item in partners)
          {
            // 全体治疗 and 对象治疗 skip Demon and UnDead partners, cursed partners (DebuffZuZhou) and
            // anyone at full health; 平等治疗 keeps the health and curse tests but drops the race
            // test.
            if (item.FightHeroData.Hp < item.FightHeroData.Maxhp && !item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)
                                                                 && !item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                                                                 && !item.FightHeroData.DebuffZuZhou)
            {
              result.Add(item);
            }
          }
        }
        else if (skillName == "平等治疗")
        {
          foreach (var item in partners)
          {
            if (item.FightHeroData.Hp < item.FightHeroData.Maxhp && !item.FightHeroData.DebuffZuZhou)
            {
              result.Add(item);
            }
          }
        }
        else if (skillName == "末日审判")
        {
          //排除自己 其余所有人
          var clones = GetSkillTarget(mgr, SkillTarget.AllHeroExceptSelf);
          result.AddRange(clones);
        }
        else if (skillName == "魔族医疗")
        {
          //治疗带有魔族 亡灵的队员
          foreach (var item in partners)
          {
            // 魔族医疗 reverses the race test: a wounded, uncursed partner qualifies only if Demon or
            // UnDead is among its races.
            if (item.FightHeroData.Hp < item.FightHeroData.Maxhp && !item.FightHeroData.DebuffZuZhou)
            {
              var ll1 = (!item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon));
              var ll2 = (!item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead));
              if (!(ll1 && ll2))
              {
                result.Add(item);
              }
            }
          }
        }
        else if (skillName == "对象治疗")
        {
          //治疗生命值较低的队友	查找队员中生命最低 防止已ud魔族 不可使用
          var result4 = new List<FightHeroMgr>();
          foreach (var item in partners)
          {
            if (item.FightHeroData.Hp < item.FightHeroData.Maxhp && !item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)
                                                                 && !item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                                                                 && !item.FightHeroData.DebuffZuZhou)
            {
              result4.Add(item);
            }
          }

          if (result4.Count == 0)
          {
            continue;
          }

          // 对象治疗 keeps only the single lowest-Hp eligible partner, the first in list order on
          // ties.
          var minVal = result4.Min(p => p.FightHeroData.Hp);
          var targetTar = result4.FirstOrDefault(p => p.FightHeroData.Hp == minVal);
          result.Add(targetTar);
        }
        else if (skillName == "解毒治疗")
        {
          //治疗队员带有状态中毒的角色
          var parters3 = partners.Where(p => p.FightHeroData.DebuffDu);
          result.AddRange(parters3);
        }
        else if (skillName == "解咒治疗")
        {
          var result4 = partners.Where(p => p.FightHeroData.DebuffZuZhou);
          result.AddRange(result4);
        }
        else if (skillName == "异常治疗")
        {
          //使用魔法治疗处理所有异常状态的队员
          foreach (var item in partners)
          {
            if (item.FightBuffs.Exists(q => q.IsBuff == false))
            {
              result.Add(item);
            }
          }
        }
        else if (skillName == "火焰治疗")
        {
          //使用魔法治疗火焰状态的队员
          var parters3 = partners.Where(p => p.FightHeroData.DebuffFire);
          result.AddRange(parters3);
        }
        else if (skillName == "深渊之门")
        {
          //附近不是首领的敌人
          var result4 = GetNearEnemys(mgr, 1);
          // 深渊之门 searches with ring count 1, the 5x5 square, instead of UseMagicDic, and skips
          // bosses.
          result.AddRange(result4.Where(p => !p.FightHeroData.IsBoss));
        }
        else if (skillName == "冰冻治疗")
        {
          //使用魔法治疗冰冻状态的队员
          var parters3 = partners.Where(p => p.FightHeroData.DebuffIce);
          result.AddRange(parters3);
        }
        else if (skillName == "士气鼓舞")
        {
          //人族队友攻击力增强
          var result4 = partners.Where(p => p.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum));
          result.AddRange(result4);
        }
        else if (skillName == "飓风屏障")
        {
          //体型小于天赋值的非首领敌人
          var talentVals = mgr.FightHeroData.Config.CurTalentValue;
          // 飓风屏障 compares each enemy's JvDaShenQu with the second entry of the caster's
          // CurTalentValue, so that list needs at least two entries.
          var result4 = enemys.Where(p => p.FightHeroData.JvDaShenQu < talentVals[1] && !p.FightHeroData.IsBoss)
            .ToList();
          result.AddRange(result4);
        }
        else if (skillName == "魔法封印")
        {
          var result3 = enemys.Where(p => !p.FightHeroData.YiChangNaiXing).ToList();
          result.AddRange(result3);
        }
        else if (skillName == "黑暗契约")
        {
          //活着的亡灵队友
          var result4 = GetSkillTarget(mgr, SkillTarget.MyTeamLiveOnlyUnDead);
          result.AddRange(result4);
        }
        else if (skillName == "士气振奋")
        {
          //将友军士气进行振奋
          var result4 = GetSkillTarget(mgr, SkillTarget.MyTeamLive);
          foreach (var item in result4)
          {
            if (item == mgr)
            {
              continue;
            }

            //人族可以振奋
            if (item.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum))
            {
              result.Add(item);
            }
          }
        }
        else if (skillName == "速度增幅")
        {
          //振动翅膀令自己附近的队友速度增幅
          var result4 = GetNearPartners(mgr);
          result.AddRange(result4);
        }
        //当我方存活成员3人以下,每场战斗触发一次
        else if (skillName == "背水之阵")
        {
          // 背水之阵 is looked up in the recover list whichever state list supplied its name. It fires
          // only if it has not run yet and three or fewer living partners remain, caster included,
          // and then targets every living partner.
          var skill = mgr.SkillFuncsOnMagicRecover.FirstOrDefault(p => p.SkillName == "背水之阵");
          if (skill == null)
          {
            continue;
          }

          if (skill.HaveRunCount > 0)
          {
            continue;
          }

          var result4 = GetAllLivePartners(mgr);
          if (result4.Count > 3)
          {
            continue;
          }

          result.AddRange(result4);
        }
        //邪灵驱散:周围亡灵和魔族的敌人
        else if (skillName == "邪灵驱散")
        {
          var result4 = GetNearEnemys(mgr);
          foreach (var item in result4)
          {
            var more = item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead) || item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon);
            if (!more)
            {
              continue;
            }

            result.Add(item);
          }
        }
        //大火炎阵	周围的格子燃烧火焰
        else if (skillName == "大火炎阵")
        {
          var result4 = GetNearEnemys(mgr);
          foreach (var item in result4)
          {
            if (item.FightHeroData.HuoLingTiZhi)
            {
              continue;
            }

            result.Add(item);
          }
        }
        //大冰冻阵	周围的格子冰的屏障然冻结
        else if (skillName == "大冰冻阵")
        {
          var result4 = GetNearEnemys(mgr);
          foreach (var item in result4)
          {
            if (item.FightHeroData.BingLingTiZhi)
            {
              continue;
            }

            result.Add(item);
          }
        }
        //冰霜领域	周围的格子冰的屏障然冻结
        else if (skillName == "冰霜领域")
        {
          var result4 = GetNearEnemys(mgr);
          foreach (var item in result4)
          {
            if (item.FightHeroData.BingLingTiZhi)
            {
              continue;
            }

            result.Add(item);
          }
        }
        //大毒气阵	周围的格子充满着毒气
        else if (skillName == "大毒气阵")
        {
          var result4 = GetNearEnemys(mgr);
          foreach (var item in result4)
          {
            if (item.FightHeroData.DuSuTiZhi)
            {
              continue;
            }

            result.Add(item);
          }
        }
        //圣光洗礼	周围亡灵和魔族的敌人
        else if (skillName == "圣光洗礼")
        {
          var result3 = GetNearEnemys(mgr);
          foreach (var item in result3)
          {
            var more = item.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead) || item.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon);
            if (!more)
            {
              continue;
            }

            result.Add(item);
          }
        }
        else if (skillName == "邪恶光环")
        {
          //周围的敌人
          var result4 = GetNearEnemys(mgr);
          result.AddRange(result4);
        }
        else if (skillName == "防具专精")
        {
          //装备抗魔效果衣服的时候生效
          if (mgr.Data.Equip2 == null)
          {
            continue;
          }

          // 防具专精 targets the caster when it wears body equipment whose Def is zero or more.
          var config = new EquipDefine(mgr.Data.Equip2);
          if (config.Def < 0)
          {
            continue;
          }

          result.Add(mgr);
        }
        else if (skillName == "士气衰落")
        {
          result.AddRange(enemys);
        }
        //秽土重生:治疗血量最低的亡灵队友
        else if (skillName == "秽土重生")
        {
          var result4 = GetSkillTarget(mgr, SkillTarget.MyTeamLiveOnlyUnDead);
          if (result4.Count == 0)
          {
            continue;
          }

          var minVal = result4.Min(p => p.FightHeroData.Hp);
          var targetTar = result4.FirstOrDefault(p => p.FightHeroData.Hp == minVal);
          if (targetTar == null)
          {
            continue;
          }

          // 秽土重生 targets the lowest-Hp living UnDead partner, but nobody if that unit is already
          // at full Hp.
          if (targetTar.FightHeroData.Hp == targetTar.FightHeroData.Maxhp)
          {
            continue;
          }

          result.Add(targetTar);
        }
        //荒芜光环:解除敌对单位的一个buff
        else if (skillName == "荒芜光环")
        {
          result.AddRange(enemys);
        }
      }

      // A unit named by several skills appears once, at its first position.
      result = result.Distinct().ToList();
      return result;
    }

    #endregion

    #region 战斗表现

    /// <summary>
    /// Plays the hit sound for an attack, trying keys in priority order. The order is an
    /// attacker-specific '&lt;ImageId&gt;_hit', a defender-specific '&lt;ImageId&gt;_hurt', a fixed
    /// sound for two hit types, the '&lt;hit&gt;-击中-&lt;hurt&gt;' pair, and finally a default. The
    /// first match plays and returns, so only one of these plays per call.
    /// </summary>
    public static void PlayHurtAudio(FightHeroMgr attackmgr, FightHeroMgr fightHeroMgr)
    {
      var hitType = attackmgr.FightHeroData.Config.TypeHit;
      var hurtType = fightHeroMgr.FightHeroData.Config.TypeHurt;
      // This extra sound plays in addition to whichever key below is chosen.
      if (hurtType.Contains("神圣魔神类的"))
      {
        AudioController.Play("击中-神圣魔神类的");
      }

      var hitV = attackmgr.FightHeroData.Config.ImageId + "_hit";
      if (AudioController.IsValidAudioID(hitV))
      {
        AudioController.Play(hitV);
        return;
      }

      var hurtV = fightHeroMgr.FightHeroData.Config.ImageId + "_hurt";
      if (AudioController.IsValidAudioID(hurtV))
      {
        AudioController.Play(hurtV);
        return;
      }

      if (hitType.Contains("轻木质拳头") || hitType.Contains("木质铁锤类"))
      {
        AudioController.Play(hitType + "-击中");
        return;
      }

      var getKey = string.Format("{0}-击中-{1}", hitType, hurtType);
      if (AudioController.IsValidAudioID(getKey))
      {
        AudioController.Play(getKey);
        return;
      }

      AudioController.Play("default_hit");
    }

    #endregion

    #region Boss名称显示

    /// <summary>
    /// Builds the boss display name. An unknown id gives a fixed fallback name, and useEx false
    /// gives the plain config name. Otherwise a coloured rich-text tag chosen by the hero's Country
    /// precedes the name. A Country other than the four listed returns an empty string.
    /// </summary>
    public static string GetBossName(string id, bool useEx = true)
    {
      var bossConfig = GameGloble.HeroConfigs.FirstOrDefault(p => p.GuidId == id);
      if (bossConfig == null)
      {
        return "战略辅导员";
      }

      if (!useEx)
      {
        return bossConfig.Name;
      }

      var bossRace = "";
      var bossName = bossConfig.Name;
      switch (bossConfig.Country)
      {
        case Race.Hum:
          bossRace = $"<color=#FFC549FF>(叛军)</color>{bossName}";
          break;
        case Race.UnDead:
          bossRace = $"<color=#00DFFFFF>(头目)</color>{bossName}";
          break;
        case Race.Night:
          bossRace = $"<color=#7CFF46FF>(精英)</color>{bossName}";
          break;
        case Race.Demon:
          bossRace = $"<color=#EB2DFFFF>(领主)</color>{bossName}";
          break;
      }

      return bossRace;
    }

    #endregion

    #region 保存上次存储的称号数据

    /// <summary>
    /// Reads the title ids saved for this user and race, stored as 'id;id;' under
    /// '&lt;UserID&gt;-&lt;race&gt;-titles', and wraps each in a RoleTitleData. A missing key or an
    /// empty value gives an empty list, and the empty piece after the trailing ';' is dropped by
    /// RemoveEmptyEntries.
    /// </summary>
    public static List<RoleTitleData> GetStoreTakeTitles(Race race)
    {
      var result = new List<RoleTitleData>();
      var key = string.Format("{0}-{1}-titles", GameGloble.Role.UserID, race.ToString());
      if (!PlayerPrefs.HasKey(key))
      {
        return result;
      }

      var value = PlayerPrefs.GetString(key);
      if (string.IsNullOrEmpty(value))
      {
        return result;
      }

      const string pattern = @";";


      var strs = value.Split(new[] {pattern}, StringSplitOptions.RemoveEmptyEntries).ToList();
      foreach (var item in strs)
      {
        var rtd = new RoleTitleData(item);
        result.Add(rtd);
      }

      return result;
    }

    /// <summary>
    /// Writes the titles in list order with a ';' after every id, the format GetStoreTakeTitles
    /// splits; an empty list stores an empty string.
    /// </summary>
    public static void StoreLocalRoleTitle(List<RoleTitleData> result, Race race)
    {
      var key = string.Format("{0}-{1}-titles", GameGloble.Role.UserID, race.ToString());
      var strings = "";
      foreach (var item in result)
      {
        strings += $"{item.GuidId};";
      }

      PlayerPrefs.SetString(key, strings);
    }

    #endregion

    #region 地牢中的角色保存

    /// <summary>
    /// Returns the four adventure slots for a race, kept as JSON in PlayerPrefs. On first use it
    /// fills the slots with up to four owned heroes of that Country, in owned order, and saves them
    /// at once. Later calls fill slots in the saved order starting at slot 0.
    /// </summary>
    public static HeroData[] GetAdventureHeros(Race race)
    {
      var heroDatas = new HeroData[4];
      var key = string.Format("{0}-{1}-heros", GameGloble.Role.UserID, race.ToString());

      if (!PlayerPrefs.HasKey(key))
      {
        //获取当前阵营的英雄
        var allHeros = GameGloble.Role.Hero.Where(p => new HeroDefine(p).Country == race).ToList();
        //初始化时 从中取4个存储 没有的为空
        var maxCount = Mathf.Min(heroDatas.Length, allHeros.Count);
        for (var index = 0; index < maxCount; index++)
        {
          //这里是位置
          heroDatas[index] = new HeroData(allHeros[index].GuidId);
        }

        // With fewer than four matching heroes the remaining slots stay null, and
        // StoreLocalAdventureData drops those nulls before saving.
        StoreLocalAdventureData(heroDatas, race);
        return heroDatas;
      }

      //上次的存储记录
      var value = PlayerPrefs.GetString(key);
      // The saved JSON holds only non-null heroes, so a gap in the array closes up on reload: a
      // hero saved from slot 2 while slot 1 was empty comes back in slot 1.
      var storeDatas = JsonMapper.ToObject<StoreHeroData>(value);
      //临时中转的列表
      var index2 = -1;
      foreach (var item in storeDatas.Heors)
      {
        index2++;
        heroDatas[index2] = item;
      }

      return heroDatas;
    }

    /// <summary>
    /// Saves the non-null slots as a StoreHeroData JSON list under
    /// '&lt;UserID&gt;-&lt;race&gt;-heros'.
    /// </summary>
    public static void StoreLocalAdventureData(HeroData[] datas, Race race)
    {
      var key = string.Format("{0}-{1}-heros", GameGloble.Role.UserID, race.ToString());
      var jsonStr = JsonMapper.ToJson(new StoreHeroData()
      {
        Heors = datas.Where(p => p != null).ToList()
      });
      PlayerPrefs.SetString(key, jsonStr);
    }

    #endregion

    #region 保存上次的队伍数据

    /// <summary>
    /// Restores the saved team for a game mode and race, with slot 0 holding the king (SetBoss) and
    /// slots 1 to 4 the others. All owned heroes are first reset to InTeamIndex 0 and not boss,
    /// then every placed hero gets InTeamIndex 1. Without both saved keys a default team is built,
    /// saved and returned. Nulls are removed from the result, so its indexes need not match slots.
    /// </summary>
    public static List<HeroData> GetLocalTeamHeros(GameMode gameMode = GameMode.Normal, Race storeRace = Race.Hum)
    {
      foreach (var hero in GameGloble.Role.Hero)
      {
        hero.InTeamIndex = 0;
        hero.SetBoss = false;
      }

      var result = new List<HeroData> {null, null, null, null, null};
      var storeKey = string.Format("{0}-seat-{1}-{2}", GameGloble.Role.UserID, gameMode, storeRace);
      var storeKing = string.Format("{0}-king-{1}-{2}", GameGloble.Role.UserID, gameMode, storeRace);

      var index = 0;
      if (!PlayerPrefs.HasKey(storeKing) || !PlayerPrefs.HasKey(storeKey))
      {
        // The default team is the first owned 炮 hero as king, plus the non-炮 heroes among the
        // first four owned. A 炮 among those four therefore leaves at most three others. With no
        // owned 炮 the method returns an empty list and saves nothing.
        var normalMans = GameGloble.Role.Hero.Take(4).Where(p => p.Character != Character.炮).ToList();
        var kingMan = GameGloble.Role.Hero.FirstOrDefault(p => p.Character == Character.炮);
        if (kingMan == null)
        {
          return result.Where(p => p != null).ToList();
        }

        result[0] = kingMan;
        result[0].SetBoss = true;
        index = 0;
        foreach (var item in normalMans)
        {
          index++;
          result[index] = item;
        }

        foreach (var item in result)
        {
          if (item != null)
          {
            item.InTeamIndex = 1;
          }
        }

        StoreLocalTeamInfo(result.ToArray(), gameMode, storeRace);
        return result.Where(p => p != null).ToList();
      }

      var info = PlayerPrefs.GetString(storeKey);
      var infoKing = PlayerPrefs.GetString(storeKing);
      // A saved king id that is no longer owned leaves slot 0 empty.
      if (!string.IsNullOrEmpty(infoKing))
      {
        var config = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == infoKing);
        if (config != null)
        {
          result[0] = config;
          result[0].SetBoss = true;
        }
      }

      const string pattern = @";";

      var strs = info.Split(new string[] {pattern}, StringSplitOptions.RemoveEmptyEntries).ToList();
      if (strs.Count == 0)
      {
        return result.Where(p => p != null).ToList();
      }

      var mans = new List<HeroData>();
      foreach (var item in strs)
      {
        var hero = GameGloble.Role.Hero.FirstOrDefault(p => p.GuidId == item);
        // Heroes whose recruit state is Expired are skipped. An id no longer owned gives a null
        // hero with a null state, which is not Expired, so a null is added here and stripped
        // later.
        var state = hero?.GetRecruitState();
        if (state == RecruitType.Expired)
        {
          continue;
        }

        mans.Add(hero);
      }

      index = 0;
      // Saved heroes fill slots from 1 upward; only slot 0 can be set at this point, so none are
      // skipped.
      foreach (var item in mans)
      {
        index++;
        if (result[index] == null)
        {
          result[index] = item;
        }
      }

      foreach (var item in result)
      {
        if (item != null)
        {
          item.InTeamIndex = 1;
        }
      }
      return result.Where(p => p != null).ToList();
    }

    /// <summary>
    /// Saves a team as two strings keyed by user, mode and race: the id at index 0 under the king
    /// key, and the other ids as 'id;id;' under the seat key. A null slot 0 saves an empty king id.
    /// </summary>
    public static void StoreLocalTeamInfo(HeroData[] datas, GameMode gameMode = GameMode.Normal, Race storeRace = Race.Hum)
    {
      var key = string.Format("{0}-seat-{1}-{2}", GameGloble.Role.UserID, gameMode, storeRace);
      var key2 = string.Format("{0}-king-{1}-{2}", GameGloble.Role.UserID, gameMode, storeRace);
      var keyStr = "";
      var kingStr = "";
      foreach (var item in datas)
      {
        if (item == null)
        {
          continue;
        }

        // Reference equality with datas[0] marks the king; null entries were skipped just above.
        if (item == datas[0])
        {
          kingStr = item.GuidId;
          continue;
        }

        keyStr += item.GuidId + ";";
      }

      PlayerPrefs.SetString(key, keyStr);
      PlayerPrefs.SetString(key2, kingStr);
    }

    #endregion

    #region 特殊角色文字显示

    /// <summary>
    /// Looks up the image name for a skill's text; for a name not in the table the value
    /// TryGetValue leaves in sprite is returned.
    /// </summary>
    public static string GetSkillTextImage(string skillName)
    {
      var sprite = "";
      UIConst.SkillTextImage.TryGetValue(skillName, out sprite);
      return sprite;
    }

    /// <summary>
    /// Returns the configured text colour for a skill, or a fixed pale default of (252,241,212)
    /// when none is set.
    /// </summary>
    public static Color32 GetSkillTextColor(string skillName)
    {
      if (UIConst.SkillTextCloColors.ContainsKey(skillName))
      {
        return (Color32)UIConst.SkillTextCloColors[skillName];
      }

      return new Color32(252, 241, 212, 255);
    }

    #endregion

    #region 新坐标系统

    /// <summary>
    /// Validates an enemy formation cell. (0,0) counts as unset and returns false without logging.
    /// Any other cell must lie in the enemy half, x 0 to 4 and y 5 to 8, or an error is logged and
    /// false returned.
    /// </summary>
    public static bool CheckEnemySeat(Vector2 pos)
    {
      if (pos == Vector2.zero)
      {
        return false;
      }

      var js = (pos.x < 0)
               || (pos.x > 4)
               || (pos.y < 5)
               || (pos.y > 8);
      if (js)
      {
        Debug.LogError(string.Format("有敌人位置设置出错:=>{0}", pos));
        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns the player's saved formation of five cells, stored as 'x,y;' pairs. First use saves
    /// and returns the default row at y 0, x 0 to 4. Saved pairs overwrite the defaults in order,
    /// so fewer than five pairs leave the later defaults in place.
    /// </summary>
    public static Vector2[] GetUserDefinedZhenXing()
    {
      var formation = new[]
      {
        new Vector2(0, 0),
        new Vector2(1, 0),
        new Vector2(2, 0),
        new Vector2(3, 0),
        new Vector2(4, 0)
      };
      var key = GameGloble.Role.UserID + "UserDefinedZhenXing";
      if (!PlayerPrefs.HasKey(key))
      {
        StoreUserDefinedZhenXing(formation);
        return formation;
      }

      //上次的存储记录
      var value = PlayerPrefs.GetString(key);
      var strs = value.Split(new[] {";"}, StringSplitOptions.RemoveEmptyEntries);
      //临时中转的列表
      var index = -1;
      foreach (var item in strs)
      {
        index++;
        var strs2 = item.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);
        // Each coordinate is read with Convert.ToInt32, matching the whole-number text
        // StoreUserDefinedZhenXing writes for integer coordinates.
        var v2 = new Vector2(Convert.ToInt32(strs2[0]), Convert.ToInt32(strs2[1]));
        formation[index] = v2;
      }

      return formation;
    }

    /// <summary>
    /// Writes each cell as 'x,y;' in array order; whole-valued float coordinates print without
    /// decimals, which is the form the reader parses.
    /// </summary>
    public static void StoreUserDefinedZhenXing(Vector2[] result)
    {
      var key = GameGloble.Role.UserID + "UserDefinedZhenXing";
      var resultStr = "";
      for (var index = 0; index < result.Length; index++)
      {
        var item = result[index];
        var f1 = item.x;
        var f2 = item.y;
        resultStr += $"{f1},{f2};";
      }

      PlayerPrefs.SetString(key, resultStr);
    }

    #endregion

    #region 奖励接口

    /// <summary>
    /// Converts event reward strings of the form type_value into AdCommonData. 道具 and 称号 treat the
    /// value as a config key, and they and 幸运值 give a count of 1. 灵魂, 食物, 生命值, 魔法值 and 属性 parse the
    /// value as the amount, so '灵魂_30' gives 30. Unknown types and unknown keys are logged and
    /// skipped.
    /// </summary>
    public static List<AdCommonData> ChangeStrToPropData(List<string> newEventRewardsList)
    {
      var result = new List<AdCommonData>();
      foreach (var item in newEventRewardsList)
      {
        var split = item.Split(new[] {'_'}, StringSplitOptions.RemoveEmptyEntries);
        var type = split[0];
        var goId = split[1];
        var count = 1;
        switch (type)
        {
          case "道具":
          {
            if (!GameGloble.MapRolePropConfigs.ContainsKey(goId))
            {
              Debug.LogErrorFormat("探索地图配置的道具不存在:{0}", goId);
              break;
            }

            var prop = GameGloble.MapRolePropConfigs[goId];
            //奖励的道具
            var data = new AdCommonData(goId, count);
            data.ImageId = prop.ImageId;
            data.Name = prop.Name;
            data.Type = AdGoodType.Prop;
            result.Add(data);
            break;
          }
          case "灵魂":
          {
            count = Convert.ToInt32(goId);
            var data = new AdCommonData(goId, count);
            data.ImageId = "roleCoin";
            data.Name = "灵魂";
            data.Type = AdGoodType.Soul;
            result.Add(data);
            break;
          }
          case "食物":
          {
            count = Convert.ToInt32(goId);
            var data = new AdCommonData(goId, count);
            data.ImageId = "roleFood";
            data.Name = "食物";
            data.Type = AdGoodType.Food;
            result.Add(data);
            break;
          }
          //幸运
          case "幸运值":
          {
            var data = new AdCommonData(goId, count);
            data.Name = "幸运";
            data.ImageId = "TreasureLuck";
            data.Type = AdGoodType.Luck;
            result.Add(data);
            break;
          }
          //自由称号
          case "称号":
          {
            var title = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.Name == goId);
            if (title == null)
            {
              Debug.LogErrorFormat("ChangeStrToPropData:存在配置不存在的称号:{0}", goId);
              break;
            }

            var data = new AdCommonData(title.GuidId, count);
            data.ImageId = title.ImageId;
            data.Name = goId;
            data.Type = AdGoodType.Title;
            result.Add(data);
            break;
          }
          //血量
          case "生命值":
          {
            count = Convert.ToInt32(goId);
            var data = new AdCommonData("生命值", count);
            data.Type = AdGoodType.Hp;
            result.Add(data);
            break;
          }
          //魔法
          case "魔法值":
          {
            count = Convert.ToInt32(goId);
            var data = new AdCommonData("魔法值", count);
            data.Type = AdGoodType.Mp;
            result.Add(data);
            break;
          }
          //角色属性
          case "属性":
          {
            count = Convert.ToInt32(goId);
            var data = new AdCommonData("属性", count);
            data.Type = AdGoodType.Attribute;
            result.Add(data);
            break;
          }
          default:
          {
            Debug.LogErrorFormat("配置了不明属性:{0}", type);
            break;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Formats rewards one per line as the name followed by a signed count, wrapped in an orange
    /// rich-text tag. The custom format turns 5 into '+5', -3 into '-3' and 0 into '0'. An empty
    /// list gives an empty string without the tag.
    /// </summary>
    public static string ChangeRewardToDes(List<AdCommonData> rewardsList)
    {
      if (rewardsList.Count == 0)
      {
        return "";
      }

      var result = "";
      foreach (var item in rewardsList)
      {
        result += string.Format("\n{0}{1:+#;-#;0}", item.Name, item.Count);
      }

      result = $"<color=orange>{result}</color>";
      return result;
    }

    #endregion

    #region 当前选择的boss记录

    /// <summary>
    /// Saves the selected boss id under '&lt;UserID&gt;-CurBossId', the key GetCurBossId reads.
    /// </summary>
    public static void StoreSelectBossId(string bossId)
    {
      var userId = GameGloble.Role.UserID;
      var key = "CurBossId";
      var key2 = string.Format("{0}-{1}", userId, key);
      PlayerPrefs.SetString(key2, bossId);
    }

    /// <summary>
    /// Resolves the boss to show: the saved selection if present, otherwise Role.CurBossId. At
    /// tutorial step 7 or later, 'tutorialMan' is replaced by the last key in WinBossCount other
    /// than itself, if there is one. The result must be a Tavern id; otherwise the Tavern entry at
    /// index 1 is returned.
    /// </summary>
    public static string GetCurBossId()
    {
      var userId = GameGloble.Role.UserID;
      var key = "CurBossId";
      var key2 = string.Format("{0}-{1}", userId, key);
      //配置的第一个
      var result = GameGloble.Role.CurBossId;
      if (PlayerPrefs.HasKey(key2))
      {
        result = PlayerPrefs.GetString(key2);
      }
      //第一个boss 如果返回第一个 则存储胜利boss的最后一个
      if (result == "tutorialMan" && TutorialMgr.Instance.Step >= 7)
      {
        var wonBossIds = GameGloble.Role.WinBossCount.Keys.ToList();
        if (wonBossIds.Contains("tutorialMan"))
        {
          wonBossIds.Remove("tutorialMan");
        }

        if (wonBossIds.Count > 0)
        {
          result = wonBossIds[wonBossIds.Count - 1];
        }
      }

      if (GameGloble.Data.Tavern.Exists(p => p.GuidId == result))
      {
        return result;
      }
      else
      {
        return GameGloble.Data.Tavern[1].GuidId;
      }
    }

    #endregion

    #region 冒险战斗预测伤害

    /// <summary>
    /// Predicts damage in adventure combat; b true means the hero attacks the monster, and false
    /// the reverse. Damage is (1 + AttackFactor1*(Power - Def)) * BaseAtk * Count + EquipAtk,
    /// raised by AttackCriticalAdd on a crit roll. It is then scaled by the skill factor from
    /// AdHeroSkillAction and rounded up. recover gets the lifesteal amount from a 吸血攻击 skill.
    /// </summary>
    public static int GetAttackDamage(AdventureHeroMgr hero, AdventureMonsterData target, bool b, out int recover)
    {
      recover = 0;
      var atk = 0; //攻击值
      var eatk = 0; //装备攻击
      var spd = 0; //速度
      var influence = 0; //力量
      var count = 0; //数量 
      //攻击方的技能
      var skills = new Dictionary<string, int>();
      //防守方的技能
      var allSkill = new Dictionary<string, int>();
      var def = 0; //防守方防御
      var defSpd = 0; //防守方速度
      if (b)
      {
        //挑战者攻击
        atk = hero.BaseAtk;
        eatk = hero.EquipAtk;
        spd = hero.Spd;
        count = hero.Count;
        influence = hero.Power;
        skills = hero.GetCurSkill();
        allSkill = target.GetCurSkill();
        def = target.Def;
        defSpd = target.Spd;
      }
      else
      {
        //打我的 敌人
        atk = target.BaseAtk;
        eatk = target.EquipAtk;
        spd = target.Spd;
        influence = target.Power;
        count = target.Count;
        skills = target.GetCurSkill();
        allSkill = hero.GetCurSkill();
        def = hero.Def;
        defSpd = hero.Spd;
      }

      //必杀几率
      var xx = 5 + 3 * Mathf.Sqrt(spd) - Mathf.Sqrt(defSpd);
      // Same crit roll as GetDamage without the Critical stats: Spd 16 against 9 gives 14, so
      // rolls 0 to 13 crit.
      var randomVal = Random.Range(0, 100);
      float attackFac = GameGloble.Data.GetGame().AttackFactor1;
      // Unlike GetDamage, unit Count multiplies the base part, equipment attack is added flat, and
      // AttackFactor2 is never used. With factor 0.05, Power 20, Def 10, BaseAtk 30, Count 2 and
      // EquipAtk 5: 1.5*30*2 + 5 = 95.
      var damage = (1 + attackFac * (influence - def)) * atk * count + eatk;
      if (randomVal < xx)
      {
        damage += damage * GameGloble.Data.GetGame().AttackCriticalAdd;
      }

      //计算技能增加的额外 伤害或受到的伤害
      var shortVal = AdHeroSkillAction.GetShortDamageWithSkill(skills, allSkill);
      damage = Mathf.CeilToInt(damage * shortVal);
      //吸血比例及伤害
      foreach (var item in skills)
      {
        if (item.Key != "吸血攻击")
        {
          continue;
        }

        // Lifesteal is the skill value as a percent of the final damage, rounded up, so damage 95
        // with a value of 15 gives ceil(14.25) = 15.
        recover = Mathf.CeilToInt(damage * item.Value * 0.01f);
      }

      return (int)damage;
    }

    #endregion

    #region 剧情关卡完成

    /// <summary>
    /// Advances the story role by one stage and then calls finish. From the last stage of the
    /// current chapter it wraps to stage 0 of the next chapter. With five dialog configs in the
    /// chapter, stage 4 moves to the next chapter at stage 0, while stage 2 becomes 3.
    /// </summary>
    public static void CmdFinishStage(Action finish)
    {
      var maxChapter = StoryGameViewMgr.Instance.CurRole.Data.Chapter;
      var curStage = StoryGameViewMgr.Instance.CurRole.Data.Stage;
      var curQuestConfigs = GameGloble.ChapterStoryDialogConfigs.Where(p => p.Chapter == maxChapter).ToList();
      if (curStage >= curQuestConfigs.Count - 1)
      {
        StoryGameViewMgr.Instance.CurRole.Data.Stage = 0;
        StoryGameViewMgr.Instance.CurRole.Data.Chapter++;
      }
      else
      {
        StoryGameViewMgr.Instance.CurRole.Data.Stage++;
      }

      finish();
    }

    #endregion

    #region 资源检查提示方法

    /// <summary>
    /// Returns false, plays the shortage sound and punches tipObject when the required amount
    /// exceeds what is held; an equal amount passes.
    /// </summary>
    public static bool CheckResources(int targetValue, int sourcesValue, GameObject tipObject = null)
    {
      if (targetValue > sourcesValue)
      {
        AudioController.Play("提示不足");
        PanelAnimationMgr.DoPuch(tipObject, 1.4f, 0.6f);
        return false;
      }

      return true;
    }

    #endregion

    #region 战斗结算时使用

    /// <summary>
    /// Finds the free-treasure config named in a reward string. The first ';' entry containing
    /// 'treasureFree' supplies the id as its part before '_'. If no entry matches or the id is
    /// unknown, an error is logged and the first TreasureFree config is returned.
    /// </summary>
    public static TreasureFreeDefine GetTreasureDefineFromRrewardString(string allRewards)
    {
      var re11 = allRewards.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries);

      var treasureId = "";
      foreach (var item in re11)
      {
        if (item.Contains("treasureFree"))
        {
          treasureId = item.Split(new char[] {'_'}, StringSplitOptions.RemoveEmptyEntries)[0];
          break;
        }
      }

      var definine = GameGloble.Data.TreasureFree.FirstOrDefault(p => p.GuidId == treasureId);
      if (definine == null)
      {
        Debug.LogErrorFormat("GetTreasureDefineFromRrewardString找不到宝箱配置:{0}", treasureId);
        return GameGloble.Data.TreasureFree[0];
      }

      return definine;
    }

    #endregion

    #region 排名方便

    /// <summary>
    /// Keeps one boss-rank record per user and stage, stored as JSON. A record from a later day
    /// replaces the stored one, and on the same day a higher Score replaces it; older or
    /// lower-scoring records are dropped. A stored 500 from today is replaced by 620 from today but
    /// not by 480.
    /// </summary>
    public static void StoreMyBossRankScore(BossRankData data, string stage)
    {
      var key = string.Format("bossRankScore-{0}-{1}", GameGloble.Role.UserID, stage);
      if (PlayerPrefs.HasKey(key))
      {
        var localScore = GetMyBossRankScore(stage);
        //过了一天 重打
        if (data.Time.Date > localScore.Time.Date)
        {
          // After a later-day write the dates differ, so the check below returns without writing
          // again.
          var json = JsonMapper.ToJson(data);
          PlayerPrefs.SetString(key, json);
        }

        if (data.Time.Date != localScore.Time.Date || data.Score <= localScore.Score)
        {
          return;
        }

        var json2 = JsonMapper.ToJson(data);
        PlayerPrefs.SetString(key, json2);
      }
      else
      {
        var json = JsonMapper.ToJson(data);
        PlayerPrefs.SetString(key, json);
      }
    }

    /// <summary>
    /// Reads the stored record for this stage, or null when none has been saved.
    /// </summary>
    public static BossRankData GetMyBossRankScore(string stage)
    {
      var key = string.Format("bossRankScore-{0}-{1}", GameGloble.Role.UserID, stage);
      if (PlayerPrefs.HasKey(key))
      {
        var json = PlayerPrefs.GetString(key);
        return JsonMapper.ToObject<BossRankData>(json);
      }

      return null;
    }

    #endregion

    #region 战力相关

    /// <summary>
    /// Sums a team's fight points: each hero's rarity score plus both equipment slots and both rune
    /// slots. Every entry in heros is dereferenced for its slots, so the list must not hold nulls.
    /// </summary>
    public static int GetTeamFightPoint(List<HeroData> heros)
    {
      //英雄的等级系数 
      var result = 0;
      foreach (var item in heros)
      {
        result += GetHeroFightPoint(item);
        result += GetEquipFightPoint(item.Equip1);
        result += GetEquipFightPoint(item.Equip2);
        result += GetRuneFightPoint(item.Rune1);
        result += GetRuneFightPoint(item.Rune2);
      }

      return result;
    }

    /// <summary>
    /// Base points double with hero rarity from 200 for N to 1600 for SSR, then 3000 for ER and
    /// 6000 for BR; unlisted rarities give 0. The level bonus is base / MaxHeroLv * Lv / 2 in
    /// integer steps. An SR with a MaxHeroLv of 40 at level 20 gives 800/40 = 20, times 20 = 400,
    /// halved to 200, total 1000.
    /// </summary>
    private static int GetHeroFightPoint(HeroData data)
    {
      var result = 0;
      if (data == null)
      {
        return result;
      }

      var rare = new HeroDefine(data).Rare;
      switch (rare)
      {
        case Rare.N:
        {
          result = 200;
          break;
        }
        case Rare.R:
        {
          result = 400;
          break;
        }
        case Rare.SR:
        {
          result = 800;
          break;
        }
        case Rare.SSR:
        {
          result = 1600;
          break;
        }
        case Rare.ER:
        {
          result = 3000;
          break;
        }
        case Rare.BR:
        {
          result = 6000;
          break;
        }
      }

      result += result / GameGloble.Data.GetGame().MaxHeroLv * data.Lv / 2;
      return result;
    }

    private static int GetEquipFightPoint(EquipData data)
    {
      var result = 0;
      if (data == null)
      {
        return result;
      }

      var rare = new EquipDefine(data).MyRare;
      switch (rare)
      {
        case Rare.R:
        {
          result = 200;
          break;
        }
        case Rare.SR:
        {
          result = 400;
          break;
        }
        case Rare.SSR:
        {
          result = 800;
          break;
        }
        case Rare.ER:
        {
          result = 1500;
          break;
        }
        case Rare.BR:
        {
          result = 3000;
          break;
        }
      }

      // The level bonus is base / 15 per level, truncated first, so SSR (800) at level 5 gives 53
      // * 5 = 265, total 1065; Rare.N equipment scores 0.
      result += result / 15 * data.Lv;
      return result;
    }

    /// <summary>
    /// Runes score by rarity only, from 100 for R to 1500 for BR; level does not count and Rare.N
    /// gives 0.
    /// </summary>
    private static int GetRuneFightPoint(RuneData data)
    {
      var result = 0;
      if (data == null)
      {
        return result;
      }

      var rare = new RuneDefine(data).Rare;
      switch (rare)
      {
        case Rare.R:
        {
          result = 100;
          break;
        }
        case Rare.SR:
        {
          result = 200;
          break;
        }
        case Rare.SSR:
        {
          result = 400;
          break;
        }
        case Rare.ER:
        {
          result = 800;
          break;
        }
        case Rare.BR:
        {
          result = 1500;
          break;
        }
      }

      return result;
    }

    //返回对比结果
    public static string CompareFightPoint(int myPoint, int targetPoint)
    {
      //我比挑战值高
      if (myPoint > targetPoint)
      {
        // Both branches measure the gap relative to myPoint. 1000 against 700 gives 0.3, an easy
        // win, and 600 against 1000 gives about 0.67, the strongest warning. A gap under 0.2 reads
        // as even, and a ratio of exactly 0.2 or 0.5 matches no test and falls through to the even
        // result at the end.
        var ratio = (float)(myPoint - targetPoint) / myPoint;
        if (ratio < 0.2f)
        {
          return "旗鼓相当";
        }

        if (ratio > 0.2f && ratio < 0.5f)
        {
          return "<color=lime>容易取胜</color>";
        }

        if (ratio > 0.5f)
        {
          return "<color=lime>战力碾压</color>";
        }
      }
      else
      {
        // Equal points land here with ratio 0, which reads as even.
        var ratio = (float)(targetPoint - myPoint) / myPoint;
        if (ratio < 0.2f)
        {
          return "旗鼓相当";
        }

        if (ratio > 0.2f && ratio < 0.5f)
        {
          return "<color=orange>较难取胜</color>";
        }

        if (ratio > 0.5f)
        {
          return "<color=red>三思而行</color>";
        }
      }

      return "旗鼓相当";
    }

    #endregion

    /// <summary>
    /// Adds one step in any of the eight directions to a grid position; a value not handled returns
    /// pos unchanged.
    /// </summary>
    public static Vector2Int GetPosAddDirect(Vector2Int pos, Direction direction)
    {
      switch (direction)
      {
        case Direction.Up:
        {
          return pos + Vector2Int.up;
        }
        case Direction.Down:
        {
          return pos + Vector2Int.down;
        }
        case Direction.Left:
        {
          return pos + Vector2Int.left;
        }
        case Direction.Right:
        {
          return pos + Vector2Int.right;
        }
        case Direction.LeftUp:
        {
          return pos + new Vector2Int(-1, 1);
        }
        case Direction.LeftDown:
        {
          return pos + new Vector2Int(-1, -1);
        }
        case Direction.RightUp:
        {
          return pos + new Vector2Int(1, 1);
        }
        case Direction.RightDown:
        {
          return pos + new Vector2Int(1, -1);
        }
      }

      return pos;
    }
  }
}
