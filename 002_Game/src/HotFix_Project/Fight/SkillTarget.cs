/*
 * Targets a skill can select, each with an explicit value from 0 to 28. Entries 14 to 17 repeat
 * entries 10 to 13 with a WithSelf suffix. The race-filtered entries come in a partner set of four
 * and an enemy set of four.
 */
namespace HotFix_Project.Fight
{
    public enum SkillTarget
    {
        AllHeros = 0,
        AllHeroExceptSelf = 1, 
        MyTeam = 2, 
        MyTeamLive = 3,
        MyTeamLiveOnlyHum = 4, 
        MyTeamLiveOnlyUnDead = 5, 
        MyTeamLiveOnlyNight = 6, 
        MyTeamLiveOnlyDemon = 7, 
        EnemyTeam = 8, 
        Self = 9, 
        NearPartner = 10, 
        NearPartnerOneHaveDebuff = 11,
        NearPartnerHpLow = 12, 
        NearPartnerHpLowNoUd = 13,
        NearPartnerWithSelf = 14, 
        NearPartnerOneHaveDebuffWithSelf = 15, 
        NearPartnerHpLowWithSelf = 16, 
        NearPartnerHpLowNoUdWithSelf = 17,
        NearEnemy = 18, 
        MyCurTarget = 19, 
        GuanChuan = 20, 
        RacePartnerHum = 21, 
        RacePartnerUnDead = 22, 
        RacePartnerNight = 23, 
        RacePartnerDemo = 24, 
        RaceEnemyHum = 25, 
        RaceEnemyUnDead = 26, 
        RaceEnemyNe = 27, 
        RaceEnemyDemo = 28
    }
}
