/*
 * Drives a drag gesture over a grid of FightBlank cells during a turn. Init records the starting
 * cell, but only if it holds a live hero, and switches the controller on. Move then takes a
 * pointer world position. Whenever that position strays more than 0.63 units from the current
 * cell's centre, MoveTo steps one cell in that direction through U3dFightMgr and fires
 * ActionMoveToBlank. The path list is filled by UpdatePath or UpdateCurBlank, and UpdateLine draws
 * it starting from the source cell, while OnDrag eases DragTarget toward this object each frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Lean.Touch;
using Assets.zScripts;

//回合的拖拽控制attack
public class DragControl : MonoBehaviour {

    /// <summary>
    /// Static handle that FightBlank uses to reposition the controller; nothing in this file
    /// assigns it.
    /// </summary>
    public static DragControl Instance;
    /// <summary>
    /// Gate for OnBeginDrag, OnDrag and ShowTip; only Init sets it and Clear resets it.
    /// </summary>
    public bool IsRun;

    //拖拽的目标Transform，一般情况是角色英雄
    public Transform DragTarget;

    /// <summary>
    /// Lerp speed used in OnDrag; at 10 and 60 fps each frame closes about a sixth of the remaining
    /// gap (10 × 1/60 ≈ 0.17).
    /// </summary>
    public float Smothing = 10f;
    //选择目标点
    public Transform TipSelect;
    //主角
    public Transform TipHost;
    //技能转圈
    public SpriteRenderer ImageSignal;

    /// <summary>
    /// Points are the source cell followed by each path cell; zero points draws nothing.
    /// </summary>
    public LineRenderer LineRenderer;

    //*记录起点方块
    public FightBlank SourceBlank;

    //*记录当前方块
    public FightBlank CurBlank;

    //*移动到相邻方块回调
    public Action<FightBlank> ActionMoveToBlank;

    //路径方块组
    public List<FightBlank> PathBlanks;

    /// <summary>
    /// Starts from the reset state, so markers and the line stay hidden until Init.
    /// </summary>
    private void Start() {
        Clear();
    }


    /// <summary>
    /// dontClearhost keeps TipHost visible. PathBlanks.Clear empties the list in place, so a list
    /// handed to UpdatePath is emptied for its caller too.
    /// </summary>
    public void Clear(bool dontClearhost = false) {
        IsRun = false;
        SourceBlank = null;
        CurBlank = null;
        PathBlanks.Clear();

        LineRenderer.positionCount = 0;

        ImageSignal.gameObject.SetActive(false);
        TipSelect.gameObject.SetActive(false);
        if (!dontClearhost) {
            TipHost.gameObject.SetActive(false);
        }

    }

    //设置主角位置
    public void SetHostPos (Vector3 pos) {
        TipHost.position = pos;
        TipHost.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlike Clear, this keeps SourceBlank, CurBlank and IsRun, so the drag can go on; UpdateLine
    /// then draws only the source point.
    /// </summary>
    public void ClearPath() {
        PathBlanks.Clear();
        UpdateLine();
        TipSelect.gameObject.SetActive(false);
    }

    //设置拖拽控制方块
    public void Init(FightBlank blank, FightHero hero = null) {
        // CurHero skips dead heroes, so a cell without a live hero leaves the controller
        // untouched, including any earlier drag.
        if (blank.CurHero == null) return;
        Clear();
        // Snaps the controller onto the cell so the first Move measures offsets from this cell's
        // centre.
        this.transform.position = blank.transform.position;
        IsRun = true;
        //设置起始方块
        SourceBlank = blank;
        CurBlank = blank;
        // With no DragTarget, OnDrag moves nothing and OnBeginDrag shows the signal image instead.
        if (hero == null) { //没有传入英雄，则由CurHero处理
            DragTarget = null;
        } else { //传入英雄，先给拖拽目标赋值
            DragTarget = hero.transform;
        }

    }


    public void OnBeginDrag() {
        if (!IsRun) return;

        if (DragTarget == null) {//没有拖拽目标则显示技能框
            ShowTip(true);
        } else {//有则不显示技能框
            ShowTip(false);
        }
    }

    //设置拖拽后动作
    public void OnDrag() {
        if (!IsRun) return;

        if (DragTarget == null) return;
        // Vector3.Lerp clamps its factor to 1, so a long frame snaps the target onto the
        // controller rather than overshooting.
        DragTarget.position = Vector3.Lerp(DragTarget.position, this.transform.position, Smothing * Time.deltaTime);
    }

    /// <summary>
    /// Maps each state to a sprite name resolved by ResMgr; any unlisted state keeps the walk
    /// sprite.
    /// </summary>
    public void SetState(DragSignalState state) {
        string strImgName = "drag_signal_walk";

        switch (state) {
            case DragSignalState.Walk:
                strImgName = "drag_signal_walk";
                break;
            case DragSignalState.UnWalk:
                strImgName = "drag_signal_unwalk";
                break;
            case DragSignalState.Attack:
                strImgName = "drag_signal_attack";
                break;
            case DragSignalState.Magic:
                strImgName = "drag_signal_magic";
                break;
        }
        ResMgr.Intance.SetSprite(ImageSignal, strImgName);
    }

    /// <summary>
    /// 技能转圈
    /// </summary>
    /// <param name="b"></param>
    public void ShowTip(bool b) {

        // Before Init, or after Clear, the signal image cannot be shown.
        if (!IsRun) return;
        ImageSignal.gameObject.SetActive(b);
    }

    //*设置当前的脚本坐标位置
    public void Move(Vector3 posMove) {
        // Steps at most one cell per call, testing right, left, up, then down, and stopping at the
        // first hit. For example, offset (0.7, 0.9) steps right only; the next call then measures
        // from the new cell's centre.
        if (CurBlank == null) return;
        this.transform.position = posMove;
        Vector3 standPosition = CurBlank.transform.position;
        Vector3 deltaPos = (this.transform.position - standPosition);
        if (deltaPos.x > 0.63f) {
            MoveTo(Direction.Right);
            return;
        }
        if (deltaPos.x < -0.63f) {
            MoveTo(Direction.Left);
            return;
        }
        if (deltaPos.y > 0.63f) {
            MoveTo(Direction.Up);
            return;
        }
        if (deltaPos.y < -0.63f) {
            MoveTo(Direction.Down);
            return;
        }
    }

    //*设置方块
    public void MoveTo(Direction direction) {
        //获取当前方块的坐标
        Vector2Int posXy = CurBlank.PosXy;
        // Unit grid offset for the direction; adding it to PosXy gives the neighbour's coordinate.
        Vector2 moveXy = Vector2.zero;
        switch (direction) {
            case Direction.Up:
                moveXy = new Vector2(0, 1);
                break;
            case Direction.Down:
                moveXy = new Vector2(0, -1);
                break;
            case Direction.Left:
                moveXy = new Vector2(-1, 0);
                break;
            case Direction.Right:
                moveXy = new Vector2(1, 0);
                break;
        }

        //移动相加得到新方块的坐标点
        Vector2 newMovePsotion = moveXy + posXy;
        // A missing neighbour leaves CurBlank unchanged and fires no callback.
        FightBlank targetBlank = U3dFightMgr.Instance.GetBlank(newMovePsotion);
        if (targetBlank == null) {
            return;
        }
        CurBlank = targetBlank;
        if (ActionMoveToBlank != null) {
            ActionMoveToBlank(targetBlank);//相邻方块回调
        }
    }

    /// <summary>
    /// Appends to the path without redrawing the line; call UpdateLine to show it.
    /// </summary>
    public void UpdateCurBlank(FightBlank target) {
        PathBlanks.Add(target);
    }

    /// <summary>
    /// Keeps the caller's list itself, so a later Clear or UpdateCurBlank changes that same list.
    /// TipSelect marks the last cell, and an empty path leaves TipSelect as it was.
    /// </summary>
    public void UpdatePath(List<FightBlank> path, bool showLine = true) {

        PathBlanks = path;
        if (PathBlanks.Count > 0) {
            FightBlank blank = PathBlanks[PathBlanks.Count - 1];
            TipSelect.transform.position = blank.transform.position;
            TipSelect.gameObject.SetActive(true);
        }

        if (!showLine) return;
        UpdateLine();
    }

    public bool HavePath() {
        return PathBlanks.Count > 0;
    }

    public void UpdateLine() {
        // Without a source cell the line is left as it was.
        if (SourceBlank == null) return;
        List<Vector3> linePos = new List<Vector3> { SourceBlank.transform.position, };
        foreach (var blank in PathBlanks) {
            linePos.Add(blank.transform.position);
        }

        LineRenderer.positionCount = linePos.Count;
        LineRenderer.SetPositions(linePos.ToArray());
    }


    /// <summary>
    /// 预留功能:获取起点至目标点的距离
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public int GetDictanceFromSource(FightBlank target) {
        // Manhattan distance in grid steps; for example, a source at (1,2) and a target at (4,0)
        // give 3 + 2 = 5. Returns 0 when there is no source.
        if (SourceBlank == null) return 0;
        Vector2Int a = SourceBlank.PosXy;
        Vector2Int b = target.PosXy;
        Vector2Int c = b - a;
        int p = Mathf.Abs(c.x) + Mathf.Abs(c.y);
        return p;
    }
}
