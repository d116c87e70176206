/*
 * One touch-selectable cell of the fight grid. Selection, deselection and lift are forwarded to
 * U3dFightMgr, and on a draggable cell the selection also moves DragControl under the finger.
 * CurHero finds the cell's hero through HeroLink children. Clear and SetColor animate the
 * ImageArea tint, cancelling running tweens first so that two animations never drive the colour at
 * once.
 */
using Assets.zScripts;
using DG.Tweening;
using Lean.Touch;
using UnityEngine;

//*方块类
public class FightBlank : LeanSelectableBehaviour {

    public bool HeroCanMove;//显示若为True则为技能格，可拖拽

    public SpriteRenderer ImageIcon;
    public SpriteRenderer ImageArea;


    /// <summary>
    /// Grid coordinate; DragControl adds unit offsets to it to find neighbours and measures
    /// Manhattan distance with it.
    /// </summary>
    public Vector2Int PosXy;

    /// <summary>
    /// Clear resets this and PathShortVal to null and 0.
    /// </summary>
    public FightBlank PathParent;//路径父块

    public int PathShortVal;//最短路径积分

    //颜色
    public Color ColorEmpty; //可见空格
    public Color ColorSelf; //拖动方块
    public Color ColorCanWalk; //*设置可以路过的格子的颜色
    public Color ColorUnWalk; //*设置不可经过的格子的颜色
    public Color ColorPartnerIn;//显示己方占据方块

    private Camera Camera;

    public bool IgnoreGuiFingers = true;

    //当前Blank下的英雄脚本，一个Blank下只会有一个英雄
    public FightHero CurHero {
        // Scans children from last to first and returns the first linked hero that is not dead, so
        // the latest-added live hero wins; returns null if none is found.
        get { 
            //返回最后一个孩子的HeroLink
            for (int i = transform.childCount - 1; i >=0; i--)
            {
                var child = transform.GetChild(i);
                var link = child.GetComponent<HeroLink>();
                if (link == null) continue;
                if (link.MyHero.IsDead) continue;
                return link.MyHero;
            }
            return null;
        }
    }

    private void Awake() {
        // Cached once; OnSelect uses it to project the finger.
        Camera = Camera.main;
    }

    //*方块的初始化
    public void Clear() {
        // Stops both DOTween and LeanTween work, then fades from the current colour to ColorEmpty
        // over 0.15 s.
        ImageArea.DOKill();
        LeanTween.cancel(this.gameObject);
        LeanTween.value(gameObject, c => ImageArea.color = c, ImageArea.color, ColorEmpty, 0.15f);
        PathParent = null;
        PathShortVal = 0;
    }

    //*按下方块的回调 - 调用U3dFightMgr管理类
    protected override void OnSelect(LeanFinger finger) {
        U3dFightMgr.Instance.OnSelectBlank(this, finger);
        //可拖拽则将拖拽控制移到手指位置
        if (HeroCanMove) {
            // Projects the finger 10 units in front of the camera; the Vector2 cast drops z, so
            // the controller's z becomes 0.
            DragControl.Instance.transform.position = (Vector2)finger.GetWorldPosition(10f, Camera);
        }
    }

    //*放开的回调
    protected override void OnDeselect() {
        U3dFightMgr.Instance.OnDeselectBlank(this);
    }

    //*手指抬起的回调
    protected override void OnSelectUp(LeanFinger finger) {
        U3dFightMgr.Instance.OnSelectUp(this, finger);
    }

    public void Update() {
    }

    /// <summary>
    /// 点击方块闪烁效果
    /// </summary>
    public void ShowTapEffect() {
        // Sets the full colour at once, then fades its alpha to 0 over 0.6 s.
        ImageArea.color = this.ColorSelf;
        ImageArea.DOKill();
        ImageArea.DOFade(0, 0.6f).SetEase(Ease.InSine);
    }

    public void SetColor(BlankWalkState state, bool fullcolor = true) {
        LeanTween.cancel(this.gameObject);
        ImageArea.DOKill();
        var result = ColorEmpty;
        switch (state) {
            case BlankWalkState.CanWalk:
                result = ColorCanWalk;
                break;
            case BlankWalkState.UnWalk:
                result = ColorUnWalk;
                break;
            case BlankWalkState.PartnerIn:
                result = ColorPartnerIn;
                break;
            case BlankWalkState.SelectSelf:
                result = ColorSelf;
                break;
        }
        // Halves only the alpha; for example, an alpha of 0.8 becomes 0.4.
        if (!fullcolor) {
            result = new Color(result.r, result.g, result.b, result.a * 0.5f);
        }
        // Always starts from ColorEmpty rather than the current colour; an unlisted state fades to
        // ColorEmpty.
        LeanTween.value(gameObject, c => ImageArea.color = c, ColorEmpty, result, 0.18f);
    }
}
