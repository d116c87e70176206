using FuzzyString;

namespace Assets.zScripts
{
    /// <summary>
    /// Base hero stats.
    /// </summary>
    public enum BaseProType
    {
        Hp, Atk, Def, Spd, Mag,
        // The same stats under the names the hot-update code also uses.
        hp = Hp, atk = Atk, def = Def, spd = Spd, Speed = Spd, mag = Mag,
        Aspd, Mspd, AttackSkep, MagicSkep, MagicDef
    }

    #region 方向

    public enum Direction
    {
        Up,

        Down,

        Left,

        Right,

        LeftUp,

        LeftDown,

        RightUp,

        RightDown,

        上 = Up,

        下 = Down,

        左 = Left,

        右 = Right,

        Forward,

        Back,

        UpButtom
    }

    #endregion

    /// <summary>
    /// Hero action states. The three magic states separate instant casts, end-of-round casts and
    /// casts on allies.
    /// </summary>
    public enum HeroState
    {
        #region 行动状态

        Idle,

        Move,

        Attack,

        Hurt,

        Die,

        Counter,

        Recover,

        Magic,

        MagicInEndRound,
        
        MagicToPartner,
        #endregion

        // Death goes by three names in the hot-update code.
        Dead = Die,

        Death = Die,

        Normal,

        Action,

        Wait,

        FlashWait,

        WaitUseMagic,

        Attack1,

        Attack2,

        MagicToPlayer,

        MagicToEnemy,

        DamageBegin,

        RecoverBegin,

        EndMagicBegin,

        UnDead,

        八卦,

        散魔
    }

    public enum FightState
    {
        #region 战斗状态

        Idle,

        Attack,
        
        Hurt,

        Die,

        Recover,

        Magic,
        #endregion

        Idel = Idle,

        Dead = Die,

        None
    }
    
    public enum DragSignalState
    {
        #region 拖拽信号

        Walk,

        UnWalk,

        Attack,

        Magic,
        #endregion

        // Dragging onto a cell the unit can move to shows the walk signal; anywhere else, the
        // unwalk one.
        Move = Walk,

        Cancel = UnWalk
    }

    /// <summary>
    /// Drag highlight states for an empty cell. SelectSelf marks the unit's own cell.
    /// </summary>
    public enum BlankWalkState
    {
        #region 空白格走格状态

        None,//无状态

        CanWalk,//可行径

        UnWalk,//不可行径

        PartnerIn,//队友进入

        SelectSelf,
        #endregion

        Stay
    }

    public enum BuffType
    {
        #region Buff类型
        中毒, 麻痹, 诅咒, 冰冻, 灼烧, 封印, 解除, 流血, 鲜血, 眩晕, 石化,
        #endregion

        // The same eleven kinds under the names the fight code uses: FightBuffMgr sets up a buff
        // only for the d names, so a buff added under another name must be one of them.
        d毒 = 中毒, POISON = 中毒, Poison = 中毒, Posion = 中毒, Toxic = 中毒,
        d麻痹 = 麻痹, PARALYSIS = 麻痹, Slow = 麻痹,
        d咒缚 = 诅咒, PUNISH = 诅咒, Curse = 诅咒, Bound = 诅咒, Disable = 诅咒, Unhappy = 诅咒,
        d冰冻 = 冰冻, FROST = 冰冻, Ice = 冰冻,
        d灼烧 = 灼烧, FLAME = 灼烧, Burn = 灼烧, Burning = 灼烧, Fire = 灼烧,
        d封印 = 封印, SEAL = 封印, Seal = 封印,
        d解除 = 解除, SOLVE = 解除, Strip = 解除,
        d流血 = 流血, BLOOD = 流血, Bleed = 流血,
        d鲜血咒缚 = 鲜血, REDBLOOD = 鲜血, BloodCurse = 鲜血,
        d眩晕 = 眩晕, DIZZY = 眩晕, Shine = 眩晕,
        d石化 = 石化, STONE = 石化, Stone = 石化, ShiHua = 石化
    }
    
    /// <summary>
    /// Stat keys used for sorting. Unlike BaseProType, this has Power and has no Mag.
    /// </summary>
    public  enum ProType//排序
    {
        #region 排序
       
        Atk,
        
        Def,
        
        Spd,
        
        Power,
        
        Hp,
        #endregion

        // Power is the magic power: HeroDefine.Power reads it as Magic, ItemSelectView as 魔力.
        Magic = Power,

        攻击 = Atk,

        防御 = Def,

        速度 = Spd,

        气血 = Hp,

        魔力 = Power
    }
    
  
}

public enum TGTUserType
{
    TGTTypeAnonymous,

    TGTTypeRegistered
}

public enum TGTUserSex
{
    TGTSexMale,
    
    TGTSexFemale,
    
    TGTSexUnknown
}
