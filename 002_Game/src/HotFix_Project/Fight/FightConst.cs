using System;
using System.Collections.Generic;
using System.Linq;
using Game.Model;
using UnityEngine;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// Board constants. The board is 5 wide (x 0 to 4) and 9 high (y 0 to 8); the player holds
    /// rows 0 to 3 with its king seat at (2,0), the enemy rows 5 to 8 with its king seat at (2,8).
    /// </summary>
    public static class FightConst
    {
        /// <summary>
        /// Move offsets of each piece. 兵 one step, 士 and 弓 two steps, 车 and 炮 the whole line,
        /// all straight; 马 the 日 jump; 相 the eight blanks around; 刺 two steps along a path;
        /// 王 never moves.
        /// </summary>
        public static Dictionary<Character, List<Vector2>> MovePath = new Dictionary<Character, List<Vector2>>
        {
            { Character.兵, Range(1, (x, y) => x * y == 0) },
            { Character.马, Range(2, (x, y) => Math.Abs(x * y) == 2) },
            { Character.炮, Range(8, (x, y) => x * y == 0) },
            { Character.王, new List<Vector2>() },
            { Character.车, Range(8, (x, y) => x * y == 0) },
            { Character.士, Range(2, (x, y) => x * y == 0) },
            { Character.相, Range(1, (x, y) => true) },
            { Character.弓, Range(2, (x, y) => x * y == 0) },
            { Character.刺, Range(2, (x, y) => Math.Abs(x) + Math.Abs(y) <= 2) },
        };

        /// <summary> 刺 at night: three steps along a path. </summary>
        public static List<Vector2> CiKeNightMoveRange = Range(3, (x, y) => Math.Abs(x) + Math.Abs(y) <= 3);

        /// <summary> The player's palace, the 3x3 blanks around its king seat. </summary>
        public static List<Vector2> KingRange = new List<Vector2>
        {
            new Vector2(1, 0), new Vector2(2, 0), new Vector2(3, 0),
            new Vector2(1, 1), new Vector2(2, 1), new Vector2(3, 1),
            new Vector2(1, 2), new Vector2(2, 2), new Vector2(3, 2),
        };

        /// <summary> ImageIds of the heroes whose attack is an arrow shot. </summary>
        public static List<string> NeedShootArrowHero = new List<string> { "hero015", "hero025" };

        /// <summary> Enemy seats for reinforcements, back row first, the king seat left out. </summary>
        public static List<Vector2> SeatMonsterAppear = SeatToEnemy(Seats(0, false));

        /// <summary> Mirrors a player seat to the enemy side: (x, y) becomes (x, 8 - y). </summary>
        public static Vector2 SeatToEnemy(Vector2 seat)
        {
            return new Vector2(seat.x, 8 - seat.y);
        }

        public static List<Vector2> SeatToEnemy(List<Vector2> seats)
        {
            return seats.Select(p => SeatToEnemy(p)).ToList();
        }

        public static List<Vector2> GetMyPosSeat(HeroData data, ZhenXing zhenXing)
        {
            return GetMyPosSeat(data.Character, data.SetBoss, zhenXing);
        }

        public static List<Vector2> GetMyPosSeat(FightHeroData data, ZhenXing zhenXing)
        {
            return GetMyPosSeat(data.Character, data.IsBoss, zhenXing);
        }

        /// <summary>
        /// A new list of player seats in order of preference. The team's boss (its king) and 王
        /// take the king seat. The others keep off it and prefer a row by formation: close-combat
        /// pieces row 1 in 防御阵型, 2 in 平衡阵型 and 自定义阵型, 3 in 攻击阵型, with 炮, 弓, 相 and 车
        /// one row behind; 车 takes the flanks first (the tutorial's first fight has it at (0,1)).
        /// </summary>
        private static List<Vector2> GetMyPosSeat(Character character, bool boss, ZhenXing zhenXing)
        {
            if (boss || character == Character.王)
                return Seats(0, true);
            var row = zhenXing == ZhenXing.攻击阵型 ? 3 : zhenXing == ZhenXing.防御阵型 ? 1 : 2;
            if (character == Character.炮 || character == Character.弓 || character == Character.相 || character == Character.车)
                row--;
            return Seats(row, false, character == Character.车);
        }

        /// <summary>
        /// Every player seat, nearest to row first, then back rows first, then centre out (or
        /// flanks in).
        /// </summary>
        private static List<Vector2> Seats(int row, bool withKingSeat, bool flanksFirst = false)
        {
            var result = new List<Vector2>();
            for (var y = 0; y < 4; y++)
                for (var x = 0; x < 5; x++)
                    if (withKingSeat || x != 2 || y != 0)
                        result.Add(new Vector2(x, y));
            return result.OrderBy(p => Mathf.Abs(p.y - row)).ThenBy(p => p.y)
                .ThenBy(p => flanksFirst ? -Mathf.Abs(p.x - 2) : Mathf.Abs(p.x - 2)).ThenBy(p => p.x).ToList();
        }

        /// <summary> The offsets up to size away on each axis that keep passes, (0,0) left out. </summary>
        private static List<Vector2> Range(int size, Func<int, int, bool> keep)
        {
            var result = new List<Vector2>();
            for (var x = -size; x <= size; x++)
                for (var y = -size; y <= size; y++)
                    if ((x != 0 || y != 0) && keep(x, y))
                        result.Add(new Vector2(x, y));
            return result;
        }
    }
}
