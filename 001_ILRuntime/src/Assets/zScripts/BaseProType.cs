using FuzzyString;

namespace Assets.zScripts
{
    /// <summary>
    /// Base hero stats.
    /// </summary>
    public enum BaseProType
    {
        Hp, Atk, Def, Spd, Mag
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

        RightDown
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
        
        MagicToPartner
        #endregion
    }

    public enum FightState
    {
        #region 战斗状态

        Idle,

        Attack,
        
        Hurt,

        Die,

        Recover,

        Magic
        #endregion
    }
    
    public enum DragSignalState
    {
        #region 拖拽信号

        Walk,

        UnWalk,

        Attack,

        Magic
        #endregion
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

        SelectSelf
        #endregion
    }

    public enum BuffType
    {
        #region Buff类型
        中毒, 麻痹, 诅咒, 冰冻, 灼烧, 封印, 解除, 流血, 鲜血, 眩晕, 石化
        #endregion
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
        
        Hp
        #endregion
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
