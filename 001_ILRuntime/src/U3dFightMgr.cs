using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Lean.Touch;
using UnityEngine;

/// <summary>
/// The fight scene: its objects, heroes and huds, and the taps and drags on its blanks, which it
/// hands to the hot-update fight logic through the On*Blank actions.
/// </summary>
public class U3dFightMgr : MonoBehaviour
{
    public static U3dFightMgr Instance;

    public GameObject ObjScene;
    public GameObject ObjFightSceneBg;
    public GameObject ObjFightSceneTable;
    public GameObject ObjBossTips;
    public GridBlankMgr GridBlankMgr;
    public DragControl DragControl;

    public List<Color> Colors;
    public List<Color> NightColorsScene;

    public List<FightHero> TeamPlayers;
    public List<FightHero> TeamEnemys;
    public List<FightHero> TeamAllHeroes;
    public List<FightHero> TeamPlayersDeath;
    public List<FightHero> TeamEnemysDeath;
    public List<FightHeroHud> PlayerHeroHuds;
    public List<FightHeroHud> EnemyHeroHuds;

    public GameObject CurActionHero;
    public FightBlank HeroIsDoing;
    public bool CurIsPlayerPhase;
    public bool CurIsNight;
    public int TutorialStep;
    public string UserId;

    public Action<FightBlank> OnSelectFightBlank;
    public Action<FightBlank> OnSelectUpFightBlank;
    public Action<FightBlank> OnDeSelectFightBlank;
    public Action<FightBlank> OnDoubleClickBlank;
    public Action<FightBlank> OnDragBlank;

    /// <summary>
    /// A second tap on the same blank within this many seconds is a double click.
    /// </summary>
    private const float DoubleClickTime = 0.3f;

    /// <summary>
    /// Screen pixels a finger must move before a press becomes a drag.
    /// </summary>
    private const float DragThreshold = 10f;

    private FightBlank _pressBlank;
    private LeanFinger _pressFinger;
    private Vector2 _pressPos;
    private bool _dragging;
    private FightBlank _lastTapBlank;
    private float _lastTapTime = -1f;

    void Awake()
    {
        Instance = this;
        DragControl.Instance = DragControl;
    }

    /// <summary>
    /// While a finger holds a blank whose hero can move, moving it drags the drag control.
    /// </summary>
    void Update()
    {
        if (_pressFinger == null || !_pressBlank.HeroCanMove)
        {
            return;
        }
        if (!_dragging)
        {
            if (Vector2.Distance(_pressFinger.ScreenPosition, _pressPos) < DragThreshold)
            {
                return;
            }
            _dragging = true;
            OnDragBlank?.Invoke(_pressBlank);
            DragControl.OnBeginDrag();
        }
        DragControl.Move((Vector2)_pressFinger.GetWorldPosition(10f, Camera.main));
        DragControl.OnDrag();
    }

    public void OnSelectBlank(FightBlank blank, LeanFinger finger)
    {
        _pressBlank = blank;
        _pressFinger = finger;
        _pressPos = finger.ScreenPosition;
        _dragging = false;
        OnSelectFightBlank?.Invoke(blank);
        if (_lastTapBlank == blank && Time.time - _lastTapTime <= DoubleClickTime)
        {
            _lastTapBlank = null;
            OnDoubleClickBlank?.Invoke(blank);
            return;
        }
        _lastTapBlank = blank;
        _lastTapTime = Time.time;
    }

    public void OnSelectUp(FightBlank blank, LeanFinger finger)
    {
        _pressFinger = null;
        _dragging = false;
        OnSelectUpFightBlank?.Invoke(blank);
    }

    public void OnDeselectBlank(FightBlank blank)
    {
        OnDeSelectFightBlank?.Invoke(blank);
    }

    /// <summary>
    /// Moves target through the points in order at one speed, taking time seconds in all, then
    /// calls finish.
    /// </summary>
    public void DoMovePath(Transform target, List<Vector3> path, float time, Action finish)
    {
        StartCoroutine(MovePath(target, path, time, finish));
    }

    private IEnumerator MovePath(Transform target, List<Vector3> path, float time, Action finish)
    {
        var length = 0f;
        var from = target.position;
        foreach (var point in path)
        {
            length += Vector3.Distance(from, point);
            from = point;
        }
        var speed = time > 0 ? length / time : float.MaxValue;
        foreach (var point in path)
        {
            while (target.position != point)
            {
                yield return null;
                target.position = Vector3.MoveTowards(target.position, point, speed * Time.deltaTime);
            }
        }
        finish?.Invoke();
    }

    /// <summary>
    /// Null when no blank has that grid position.
    /// </summary>
    public FightBlank GetBlank(Vector2 pos)
    {
        return GridBlankMgr.Blanks.FirstOrDefault(p => (Vector2)p.PosXy == pos);
    }

    /// <summary>
    /// Null when every blank holds a hero.
    /// </summary>
    public FightBlank GetRandomEmptyBlank()
    {
        return GridBlankMgr.Blanks.Where(p => p.CurHero == null).ToList().Random();
    }

    /// <summary>
    /// Gathers both teams into TeamAllHeroes and turns every hero back to its start facing.
    /// </summary>
    public void ClearHeros()
    {
        TeamAllHeroes = TeamPlayers.Concat(TeamEnemys).ToList();
        foreach (var hero in TeamAllHeroes)
        {
            hero.Clear();
        }
    }
}
