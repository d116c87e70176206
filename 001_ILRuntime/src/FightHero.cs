/*
 * A fighter placed on the grid. Its facing is kept in _faceToleft and applied to the Spine
 * skeleton by flipping it on X. The FightBlank property finds the owning cell by searching upward
 * from ObjPosition. Trigger contacts with cells are passed to OnTriggerBlank, and Clear turns the
 * fighter to face right.
 */
using System;
using Assets.zScripts;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

//战斗中的具体角色类
public class FightHero : MonoBehaviour {

    public Transform ObjPosition;//*该角色位置
    public GameObject ObjSelect;//选中方块提示标识
    public GameObject ObjFlashTip;//闪数提示
    public GameObject ObjChangeTip;//角色切换提示
    public SpriteRenderer ImageTipCanAttack;//转圈提示
    public SpriteRenderer ImageDiZuo;//标识角色队伍的地板

    //*敌人准备攻击标识
    public GameObject ObjTipWillAttack;

    //英雄死亡时播放死亡动画并将其屏蔽
    public bool IsDead;
    
    //透明包裹盒，为recthost检测是否重叠在地图格上
    public BoxCollider2D BoxCollider2D;

    //英雄动画控制器
    public SkeletonAnimation SkeletonAnimation;

    //英雄动作
    public FighterAni FighterAni;


    private bool _faceToleft;
    /// <summary>
    /// The setter stores the flag first, so it changes even when SetFaceTo returns early for lack
    /// of a skeleton.
    /// </summary>
    public bool FaceToleft {
        get {
            return _faceToleft;
        }
        set {
            _faceToleft = value;
            if (value) {
                SetFaceTo(Direction.Left);
            } else {
                SetFaceTo(Direction.Right);
            }
        }
    }

    //残影组件
    public SpriteGhost SpriteGhost;

    public void SetFaceTo(Direction dir) {
        // Does nothing without a loaded skeleton; Up and Down change nothing.
        if (SkeletonAnimation == null || SkeletonAnimation.Skeleton == null) return;
        if (dir == Direction.Left) {
            _faceToleft = true;
            SkeletonAnimation.Skeleton.FlipX = true;
        }
        if (dir == Direction.Right) {
            _faceToleft = false;
            SkeletonAnimation.Skeleton.FlipX = false;
        }
    }

    /// <summary>
    /// Null when ObjPosition is not under a cell.
    /// </summary>
    public FightBlank FightBlank {
        get {
            return ObjPosition.GetComponentInParent<FightBlank>();
        }
    }

    //进入方块的回调
    public Action<FightBlank> OnTriggerBlank;

    /// <summary>
    /// Contacts with non-cells, or with no subscriber, are ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) {
        var blank = other.gameObject.GetComponent<FightBlank>();
        if (blank == null) return;
        if (OnTriggerBlank == null) return;
        OnTriggerBlank(blank);
    }

    public void Clear() {
        SetFaceTo(Direction.Right);
    }
}
