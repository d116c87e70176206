/*
 * Builds and runs the adventure map: it lays pooled ground and edge tiles on a square grid, hangs
 * pooled decoration, building, prop, monster and NPC markers under those tiles, and places the
 * mover on a start tile. GenerateMapData must run before the boundary setters or
 * ModifyCameraBoundary, because it records the base boundaries that every later adjustment is
 * offset from. LeanTouch finger events come in through OnEnable's subscriptions and are ignored
 * until IsRun is true. The tap is then filtered and passed out through OnTapScreen, and mover
 * start and end events go out through ActionOnStartMove and ActionOnEndMove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lean.Touch;
using Com.LuisPedroFonseca.ProCamera2D;
using FoW;

public class AdventureSceneMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last-woken instance wins if more than one exists.
    /// </summary>
    public static AdventureSceneMgr Instance;
    /// <summary>
    /// Gates all three finger handlers; InitAdvantureGame does not set it, so it must be set to
    /// true separately before input is handled.
    /// </summary>
    public bool IsRun;
    public Camera Camera;
    public Camera AdventureCamera;
    public DragCamera DragCamera;
    public ProCamera2D ProCamera2D;
    public AdventureBlank StartBlank;
    public GameObject PreBlankItem;
    public GameObject ObjControl;
    public AdventureMover AdventureMover;
    public GameObject CurScene;
    public GameObject ObjWinTip;


    public Transform GridBlankParent;
    public bool IgnoreIfOverGui;
    public bool IgnoreIfStartedOverGui;
    /// <summary>
    /// Tap filters used by FingerTap; a value of zero or less disables the count or interval check.
    /// </summary>
    public int RequiredTapCount;
    public int RequiredTapInterval;

    /// <summary>
    /// Ground tiles in row-major order with Size tiles per row; the Y * Size + X lookups in
    /// GetBlank and the Update* methods depend on this order.
    /// </summary>
    public List<AdventureBlank> AdventureBlanks;
    public List<AdventureBlank> AdventureEdgeBlanks;
    /// <summary>
    /// Each overlay list holds only the markers of one kind that are currently spawned; they are
    /// returned to the pool and cleared on every GenerateMapData.
    /// </summary>
    public List<AdventureBlankInfo> AdventureBlankProp;
    public List<AdventureBlankInfo> AdventureBlankBuild;
    public List<AdventureBlankInfo> AdventureBlankDecorate;
    public List<AdventureBlankInfo> AdventureBlankMonster;
    public List<AdventureBlankInfo> AdventureBlankNpc;


    public Action<AdventureMover> ActionOnStartMove;
    public Action<AdventureMover> ActionOnEndMove;
    
    [HideInInspector]
    public FogOfWar FogOfWar;
    [HideInInspector]
    public CameraZoomControl CameraZoomControl;
    [HideInInspector]
    public ProCamera2DNumericBoundaries ProCamera2DNumericBoundaries;

    /// <summary>
    /// World-space limits relative to CentrePoint, recomputed by GenerateMapData and shifted by the
    /// Set*Boundary methods.
    /// </summary>
    public float LimitFollowDic = 2f;
    public float TopBoundary = 10f;
    public float BottomBoundary = -10f;
    public float LeftBoundary = -10f;
    public float RightBoundary = 10f;
    /// <summary>
    /// World distance between neighbouring tile centres.
    /// </summary>
    public float cellDic = 1f;
    /// <summary>
    /// Tiles per grid row, taken from the map's X size.
    /// </summary>
    public int Size = 10;

    [SerializeField]
    private bool ShowGizmos;

    /// <summary>
    /// 修改边距边长大小
    /// </summary>
    private float modifyEdgeF;

    /// <summary>
    /// Base values captured in GenerateMapData; the Set*Boundary methods add their offset to these
    /// rather than to the current values, so repeated calls do not accumulate.
    /// </summary>
    private float _sourceTopBoundary;
    private float _sourceBottomBoundary;
    private float _sourceLeftBoundary;
    private float _sourceRightBoundary;
    private float _sourceProCamTopBoundary;
    private float _sourceProCamBottomBoundary;
    private float _sourceProCamLeftBoundary;
    private float _sourceProCamRightBoundary;
    public Vector3 CentrePoint;

    private void Awake()
    {
        Instance = this;
        // The mover's start and end notifications are routed through OnStartMove and OnEndMove so
        // this manager can react before forwarding them.
        AdventureMover.OnStartMove.Add(OnStartMove);
        AdventureMover.OnMoveEnd.Add(OnEndMove);
        FogOfWar = Camera.gameObject.GetComponent<FogOfWar>();
        CameraZoomControl = Camera.gameObject.GetComponent<CameraZoomControl>();
        ProCamera2DNumericBoundaries = Camera.gameObject.GetComponent<ProCamera2DNumericBoundaries>();
        // Inverse of the zoom range, so multiplying a distance from ZoomMax by it gives a fraction
        // of the whole range.
        modifyEdgeF = 1 / (CameraZoomControl.ZoomMax - CameraZoomControl.ZoomMin);

    }

    /// <summary>
    /// Widens the camera limits as the camera zooms out. For example, with ZoomMin 2, ZoomMax 6 and
    /// Zoom 4, modifyEdgeF is 0.25 and modifVal is 0.5, so top and right rise by 0.5 and bottom and
    /// left fall by 0.5. When Zoom lies between ZoomMin and ZoomMax, the offset ranges from 0 at
    /// ZoomMax to 1 at ZoomMin.
    /// </summary>
    void ModifyCameraBoundary()
    {
        float zoomFromMax = CameraZoomControl.ZoomMax - CameraZoomControl.Zoom;

        float modifVal = zoomFromMax * modifyEdgeF;

        SetTopBoundary(modifVal);
        SetBottomBoundary(-modifVal);
        SetLeftBoundary(-modifVal);
        SetRightBoundary(modifVal);
    }

    /// <summary>
    /// Turns the map's controls, camera, fog and zoom back on and hides the win tip; it does not
    /// rebuild the map or touch IsRun.
    /// </summary>
    public void InitAdvantureGame()
    {

        string name = "AdHum";
        AudioController.PlayMusic(name);
        ObjControl.SetActive(true);
        ProCamera2D.enabled = true;
        FogOfWar.enabled = true;
        CameraZoomControl.enabled = true;
        ProCamera2DNumericBoundaries.enabled = true;
        ObjWinTip.SetActive(false);
    }

    /// <summary>
    /// Mirror of InitAdvantureGame that also clears IsRun, so finger handlers stop reacting.
    /// </summary>
    public void EscAdvantureGame()
    {
        IsRun = false;
        ObjControl.SetActive(false);
        ObjWinTip.SetActive(false);
        ProCamera2D.enabled = false;
        FogOfWar.enabled = false;
        CameraZoomControl.enabled = false;
        ProCamera2DNumericBoundaries.enabled = false;
    }



    #region 角色移动相关方法
    private void OnEndMove(AdventureMover obj)
    {
        if (ActionOnEndMove == null) return;
        ActionOnEndMove(obj);
    }

    /// <summary>
    /// Dragging is switched off when the mover starts walking; the next FingerDown switches it back
    /// on.
    /// </summary>
    private void OnStartMove(AdventureMover obj)
    {

        DragCamera.enabled = false;

        if (ActionOnStartMove == null) return;
        ActionOnStartMove(obj);
    }
    #endregion

    /********************/

    public Action<LeanFinger> OnTapScreen;
    public Action<AdventureBlank, LeanFinger> OnTapScreenWithBlank;

    /// <summary>
    /// The handlers are hooked to LeanTouch's static events on enable and removed on disable, so a
    /// disabled manager receives no touches and no handler is added twice.
    /// </summary>
    void OnEnable()
    {
        // Hook into the OnFingerTap event
        LeanTouch.OnFingerTap += FingerTap;
        LeanTouch.OnFingerDown += FingerDown;
        LeanTouch.OnFingerUp += FingerUp;
    }

    void OnDisable()
    {
        // Unhook into the OnFingerTap event
        LeanTouch.OnFingerTap -= FingerTap;
        LeanTouch.OnFingerDown -= FingerDown;
        LeanTouch.OnFingerUp -= FingerUp;
    }

    private void FingerUp(LeanFinger obj)
    {
        if (!IsRun)
        {
            return;
        }

        // With two or more fingers tracked the gesture is treated as a pinch, so the limits are
        // recomputed for the new zoom.
        if (LeanTouch.Fingers.Count >= 2)
        {
            ModifyCameraBoundary();
        }
    }

    private void FingerDown(LeanFinger obj)
    {
        if (!IsRun)
        {
            return;
        }

        DragCamera.enabled = true;
    }

    private void FingerTap(LeanFinger finger)
    {
        if (!IsRun)
        {
            return;
        }

        // Ignore tap?
        if (IgnoreIfOverGui == true && finger.IsOverGui == true)
        {
            return;
        }

        // Ignore tap?
        if (IgnoreIfStartedOverGui == true && finger.StartedOverGui == true)
        {
            return;
        }

        // Skip required tap count?
        if (RequiredTapCount > 0 && finger.TapCount != RequiredTapCount)
        {
            return;
        }

        // Skip required tap interval?
        if (RequiredTapInterval > 0 && finger.TapCount % RequiredTapInterval != 0)
        {
            return;
        }

        if (OnTapScreen == null) return;
        OnTapScreen(finger);
    }

    /*********************/

    public void SetMoverPos(AdventureMover mover, int x, int y)
    {
        // Also updates StartBlank; CurSeat and LastSeat are set to the same tile so the mover
        // starts with no earlier seat.
        StartBlank = GetBlank(x, y);
        mover.CurSeat = StartBlank;
        mover.LastSeat = StartBlank;
        mover.transform.position = mover.CurSeat.transform.position;
    }

    public void GoMove(AdventureBlank targetBlank)
    {
        // A request that arrives while the mover is still moving is dropped, not queued.
        if (AdventureMover.IsMoving) return;
        AdventureMover.DoMove(targetBlank);
    }

    /// <summary>
    /// Forwards a tile tap to OnTapScreenWithBlank; FingerTap does not call this, so it has to be
    /// invoked by whatever resolves the tapped tile.
    /// </summary>
    public void OnTapBlank(AdventureBlank targetBlank, LeanFinger finger)
    {
        if (OnTapScreenWithBlank == null) return;
        OnTapScreenWithBlank(targetBlank, finger);
    }

    /// <summary>
    /// Rebuilds the whole map from data. The order matters: boundaries and fog first, then ground,
    /// because the overlays parent onto ground tiles, and the start tile is looked up last.
    /// </summary>
    public void GenerateMapData(AdventureMapData data)
    {
        Size = data.MapSizeX;
        // Example with MapSizeX 20 and cellDic 1: s is 10 and half is 9.5, so CentrePoint is (9.5,
        // 9.5), midway between tile 0 and tile 19.
        float s = Size / 2f;
        float half = s - cellDic / 2f;
        CentrePoint = (Vector2)new Vector2(half, half);

        // Continuing with s = 10: Top 3.5, Bottom -5.5, Left -7 and Right 7, which makes the
        // camera limits 13, 4, 2.5 and 16.5 once CentrePoint is added.
        TopBoundary = s - 7.5f + 1;
        BottomBoundary = -s + 7.5f - 1- 2;
        LeftBoundary = -s + 4 - 1;
        RightBoundary = s - 4 + 1;

        ProCamera2DNumericBoundaries.TopBoundary = CentrePoint.y + TopBoundary;
        ProCamera2DNumericBoundaries.BottomBoundary = CentrePoint.y + BottomBoundary;
        ProCamera2DNumericBoundaries.LeftBoundary = CentrePoint.x + LeftBoundary;
        ProCamera2DNumericBoundaries.RightBoundary = CentrePoint.x + RightBoundary;

        _sourceTopBoundary = TopBoundary;
        _sourceBottomBoundary = BottomBoundary;
        _sourceLeftBoundary = LeftBoundary;
        _sourceRightBoundary = RightBoundary;

        _sourceProCamTopBoundary = ProCamera2DNumericBoundaries.TopBoundary;
        _sourceProCamBottomBoundary = ProCamera2DNumericBoundaries.BottomBoundary;
        _sourceProCamLeftBoundary = ProCamera2DNumericBoundaries.LeftBoundary;
        _sourceProCamRightBoundary = ProCamera2DNumericBoundaries.RightBoundary;

        // Applies the current zoom immediately to the freshly stored base limits.
        ModifyCameraBoundary();

        FogOfWar fogWar = ProCamera2D.GetComponent<FogOfWar>();
        if (fogWar)
        {
            // The fog grid is two cells wider than the map, one extra cell per side.
            fogWar.mapSize = Size + 2;
            fogWar.Reinitialize(CentrePoint);
        }

        // An empty Ground list keeps the existing ground and edge tiles, and the overlays below
        // are then placed on those old tiles.
        if (data.Ground.Count > 0)
        {
            foreach (var item in AdventureBlanks)
            {
                PoolManager.Instance.UnSpawn(item.gameObject);
            }
            AdventureBlanks.Clear();
            AdventureBlanks = UpdateGround(data.Ground);

            // Old edge tiles are returned to the pool before the list is rebuilt.
            foreach (var item in AdventureEdgeBlanks)
            {
                PoolManager.Instance.UnSpawn(item.gameObject);
            }
            AdventureEdgeBlanks.Clear();
            AdventureEdgeBlanks = UpdateEdge(data.Edge);
        }

        // Each overlay index is computed as Y * Size + X against the new ground list; for example,
        // with Size 20 the point (3, 2) uses tile 43.
        UpdateDecorate(data.Decorates);
        UpdateBuilding(data.Buildings);
        UpdateProp(data.Props);
        UpdateMonster(data.MapMonsters);
        UpdateNpc(data.MapNpc);

        // Both seats are set to the start tile so the mover begins with no previous position.
        StartBlank = GetStartBlankPos(data);
        AdventureMover.CurSeat = StartBlank;
        AdventureMover.LastSeat = StartBlank;
        AdventureMover.transform.position = StartBlank.transform.position;

    }

    /// <summary>
    /// Each setter moves the manager's own limit and the camera component's limit by the same
    /// offset, keeping the two sets of values in step.
    /// </summary>
    public void SetTopBoundary(float val)
    {
        TopBoundary = _sourceTopBoundary + val;
        ProCamera2DNumericBoundaries.TopBoundary = _sourceProCamTopBoundary + val;
    }

    public void SetBottomBoundary(float val)
    {
        BottomBoundary = _sourceBottomBoundary + val;
        ProCamera2DNumericBoundaries.BottomBoundary = _sourceProCamBottomBoundary + val;
    }

    public void SetLeftBoundary(float val)
    {
        LeftBoundary = _sourceLeftBoundary + val;
        ProCamera2DNumericBoundaries.LeftBoundary = _sourceProCamLeftBoundary + val;
    }

    public void SetRightBoundary(float val)
    {
        RightBoundary = _sourceRightBoundary + val;
        ProCamera2DNumericBoundaries.RightBoundary = _sourceProCamRightBoundary + val;
    }

    /// <summary>
    /// Tile positions come from the list index and not from the entry's X and Y, so the data must
    /// be row-major with Size entries per row. For example, with Size 10, entry 23 lands at (3, 2)
    /// times cellDic.
    /// </summary>
    private List<AdventureBlank> UpdateGround(List<Ground> dataGround)
    {
        List<AdventureBlank> data = new List<AdventureBlank>();
        for (int i = 0; i < dataGround.Count; i++)
        {
            var curData = dataGround[i];

            GameObject group = PoolManager.Instance.Spawn("PreAdBlank");
            group.transform.SetParent(GridBlankParent.transform);
            var blankItem = group.GetComponent<AdventureBlank>();
            blankItem.PosXy = new Vector2Int(curData.X, curData.Y);
            blankItem.ImageId = curData.ImageName;
            blankItem.MapDataBase = curData;
            blankItem.IsBlockArea = false;

            int posx = i % Size;
            int posy = i / Size;
            float x = posx * cellDic;
            float y = posy * cellDic;
            group.transform.localPosition = new Vector3(x, y, 0);
            data.Add(blankItem);

        }
        return data;
    }

    /// <summary>
    /// Edge tiles are placed by their own X and Y, so they can sit outside the 0..Size-1 range.
    /// They are flagged as blocking, and they are not added to AdventureBlanks, so GetBlank never
    /// returns them.
    /// </summary>
    private List<AdventureBlank> UpdateEdge(List<Ground> dataGround)
    {
        List<AdventureBlank> data = new List<AdventureBlank>();
        for (int i = 0; i < dataGround.Count; i++)
        {
            var curData = dataGround[i];

            GameObject group = PoolManager.Instance.Spawn("PreAdBlank");
            group.transform.SetParent(GridBlankParent.transform);
            var blankItem = group.GetComponent<AdventureBlank>();
            blankItem.PosXy = new Vector2Int(curData.X, curData.Y);
            blankItem.ImageId = curData.ImageName;
            blankItem.IsBlockArea = true;
            blankItem.MapDataBase = curData;

            int posx = i % (Size);
            int posy = i / (Size);
            float x = curData.X * cellDic;
            float y = curData.Y * cellDic;
            group.transform.localPosition = new Vector3(x, y, 0);
            data.Add(blankItem);
        }
        return data;
    }

    /// <summary>
    /// Each overlay updater follows the same pattern: return the old markers to the pool, then
    /// spawn one marker per entry, parented at the centre of its ground tile and tagged with its
    /// kind.
    /// </summary>
    private void UpdateDecorate(List<MapDecorate> dataDecorates)
    {
        foreach (var item in this.AdventureBlankDecorate)
        {
            PoolManager.Instance.UnSpawn(item.gameObject);
        }
        this.AdventureBlankDecorate.Clear();

        foreach (var item in dataDecorates)
        {
            var index = item.Y * this.Size + item.X;
            var block = this.AdventureBlanks[index];
            GameObject group = PoolManager.Instance.Spawn("PreAdBlankInfo");

            group.transform.SetParent(block.transform);
            group.transform.localPosition = Vector3.zero;

            var itemInfo = group.GetComponent<AdventureBlankInfo>();
            // The marker is reset before the new config is written, because a spawned object can
            // be one reused from the pool.
            itemInfo.Clear();
            itemInfo.MapDataBase = item;
            itemInfo.PosXy = block.PosXy;
            itemInfo.ImageId = item.ImageName;
            itemInfo.ConfigMapDecorate = item;
            itemInfo.ConfigBase = item;
            itemInfo.BlankType = MapBlank.Ground;
            this.AdventureBlankDecorate.Add(itemInfo);
        }
    }

    private void UpdateBuilding(List<MapBuilding> dataBuildings)
    {
        foreach (var item in this.AdventureBlankBuild)
        {
            PoolManager.Instance.UnSpawn(item.gameObject);
        }
        this.AdventureBlankBuild.Clear();

        foreach (var item in dataBuildings)
        {
            var index = item.Y * this.Size + item.X;
            var block = this.AdventureBlanks[index];
            GameObject group = PoolManager.Instance.Spawn("PreAdBlankInfo");

            group.transform.SetParent(block.transform);
            group.transform.localPosition = Vector3.zero;

            var itemInfo = group.GetComponent<AdventureBlankInfo>();
            itemInfo.Clear();
            itemInfo.MapDataBase = item;
            itemInfo.PosXy = block.PosXy;
            itemInfo.ImageId = item.ImageName;
            // Only buildings whose image name contains this text are marked as blocking; for other
            // buildings this method does not set the flag.
            if (item.ImageName.Contains("山脉"))
            {
                itemInfo.IsBlockArea = true;
            }
            itemInfo.ConfigMapBuild = item;
            itemInfo.ConfigBase = item;
            itemInfo.BlankType = MapBlank.Building;
            this.AdventureBlankBuild.Add(itemInfo);
        }

    }

    private void UpdateProp(List<MapProp> dataProps)
    {
        foreach (var item in this.AdventureBlankProp)
        {
            PoolManager.Instance.UnSpawn(item.gameObject);
        }
        this.AdventureBlankProp.Clear();

        foreach (var item in dataProps)
        {
            var index = item.Y * this.Size + item.X;
            var block = this.AdventureBlanks[index];
            GameObject group = PoolManager.Instance.Spawn("PreAdBlankInfo");

            group.transform.SetParent(block.transform);
            group.transform.localPosition = Vector3.zero;

            var itemInfo = group.GetComponent<AdventureBlankInfo>();
            itemInfo.Clear();
            itemInfo.MapDataBase = item;
            itemInfo.PosXy = block.PosXy;
            itemInfo.ConfigMapProp = item;
            itemInfo.ConfigBase = item;
            itemInfo.BlankType = MapBlank.Prop;
            this.AdventureBlankProp.Add(itemInfo);
        }
    }

    private void UpdateMonster(List<MapMonster> dataMonsters)
    {
        foreach (var item in this.AdventureBlankMonster)
        {
            PoolManager.Instance.UnSpawn(item.gameObject);
        }
        this.AdventureBlankMonster.Clear();

        foreach (var item in dataMonsters)
        {
            var index = item.Y * this.Size + item.X;
            var block = this.AdventureBlanks[index];
            GameObject group = PoolManager.Instance.Spawn("PreAdBlankInfo");

            group.transform.SetParent(block.transform);
            group.transform.localPosition = Vector3.zero;

            var itemInfo = group.GetComponent<AdventureBlankInfo>();
            itemInfo.Clear();
            itemInfo.MapDataBase = item;
            itemInfo.PosXy = block.PosXy;
            itemInfo.ConfigMapMonster = item;
            itemInfo.ConfigBase = item;
            itemInfo.BlankType = MapBlank.Monster;
            this.AdventureBlankMonster.Add(itemInfo);
        }
    }

    private void UpdateNpc(List<MapNpc> dataNpcs)
    {
        foreach (var item in this.AdventureBlankNpc)
        {
            PoolManager.Instance.UnSpawn(item.gameObject);
        }
        this.AdventureBlankNpc.Clear();

        foreach (var item in dataNpcs)
        {
            var index = item.Y * this.Size + item.X;
            var block = this.AdventureBlanks[index];
            GameObject group = PoolManager.Instance.Spawn("PreAdBlankInfo");

            group.transform.SetParent(block.transform);
            group.transform.localPosition = Vector3.zero;

            var itemInfo = group.GetComponent<AdventureBlankInfo>();
            itemInfo.Clear();
            itemInfo.MapDataBase = item;
            itemInfo.PosXy = block.PosXy;
            itemInfo.ConfigMapNpc = item;
            itemInfo.ConfigBase = item;
            itemInfo.BlankType = MapBlank.Npc;
            this.AdventureBlankNpc.Add(itemInfo);
        }
    }

    /// <summary>
    /// Linear search by tile coordinate that returns null when nothing matches; Unity's Vector2
    /// equality allows tiny float differences.
    /// </summary>
    public AdventureBlank GetAdventureBlank(Vector2 pos)
    {
        var blank = AdventureBlanks.FirstOrDefault(p => (Vector2)p.PosXy == pos);
        return blank;
    }

    //主城
    private AdventureBlank GetStartBlankPos(AdventureMapData data)
    {
        List<MapBuilding> dataBuildings = data.Buildings;

        MapBuilding mainR = dataBuildings.FirstOrDefault(p => p.ImageName.Contains("主城"));
        if (mainR == null)
        {
            Debug.LogError(string.Format("地图没有配置主城:{0}_{1}", data.Chapter, data.Stage));
            return GetBlank(0, 0);
        }
        // The hero starts below the city, or above it when the city sits on the bottom row.
        return GetBlank(mainR.X, mainR.Y - 1) ?? GetBlank(mainR.X, mainR.Y + 1);
    }

    /// <summary>
    /// Returns null for negative coordinates or an index past the list; otherwise it reads index y
    /// * Size + x, so with Size 10 the point (3, 2) reads entry 23.
    /// </summary>
    public AdventureBlank GetBlank(int x, int y)
    {
        if (x < 0 || y < 0) return null;

        var index = y * this.Size + x;
        if (index >= AdventureBlanks.Count) return null;
        return AdventureBlanks[index];
    }

    /// <summary>
    /// Collects the neighbours in the order up, down, right, left and then drops the nulls; at (0,
    /// 0) only up and right remain.
    /// </summary>
    public List<AdventureBlank> GetNearBlank(int x, int y)
    {
        var data = new List<AdventureBlank>();
        var up = GetBlank(x, y + 1);
        var down = GetBlank(x, y - 1);
        var right = GetBlank(x + 1, y);
        var left = GetBlank(x - 1, y);

        data.Add(up);
        data.Add(down);
        data.Add(right);
        data.Add(left);

        data = data.Where(p => p != null).ToList();


        return data;
    }

    /// <summary>
    /// These lists hold one entry per placed object, not one per tile. Lookup matches the tile
    /// coordinate and returns null when nothing sits there.
    /// </summary>
    public AdventureBlankInfo GetBuild(int x, int y)
    {
        var pos = new Vector2Int(x, y);
        return this.AdventureBlankBuild.FirstOrDefault(p => p.PosXy == pos);
    }

    public AdventureBlankInfo GetProp(int x, int y)
    {
        var pos = new Vector2Int(x, y);
        return this.AdventureBlankProp.FirstOrDefault(p => p.PosXy == pos);
    }

    public AdventureBlankInfo GetMonster(int x, int y)
    {
        var pos = new Vector2Int(x, y);
        return this.AdventureBlankMonster.FirstOrDefault(p => p.PosXy == pos);
    }

    #region 生成基础元素

    /// <summary>
    /// Spawns Size * Size plain tiles in row-major order without map data; with Size 10, tile 23
    /// sits at (3, 2) times cellDic.
    /// </summary>
    private List<AdventureBlank> GenerateMainGroup()
    {
        List<AdventureBlank> data = new List<AdventureBlank>();
        for (int i = 0; i < Size * Size; i++)
        {

            GameObject group = PoolManager.Instance.Spawn("PreAdBlank");
            group.transform.SetParent(this.GridBlankParent.transform);

            int posx = i % Size;
            int posy = i / Size;
            float x = posx * cellDic;
            float y = posy * cellDic;
            AdventureBlank blankItem = group.GetComponent<AdventureBlank>();
            data.Add(blankItem);
            group.transform.localPosition = new Vector3(x, y, 0);
        }
        return data;
    }
    #endregion

}
