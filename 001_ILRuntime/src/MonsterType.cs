/// <summary>
/// Monster kinds, including treasure chests.
/// </summary>
public enum MonsterType
{
    Neutral,//中立怪物
    Enemy,//妖魔怪物
    LittleBoss,//负责怪
    Boss,//boss
    Treasure,//宝箱
    // The same kinds under the names the adventure code uses.
    NormalEnemy = Enemy,
    普通 = Enemy,
    BossEnemy = LittleBoss,
    精英 = LittleBoss,
    ChallengingEnemy = Boss,
    EnemyWithCannotFighting = Treasure,
    NeedKill,
    Special,
    Wild
}
