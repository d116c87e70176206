/*
 * Builds and refreshes the visual layers of an adventure map scene from the blank lists held by
 * AdventureSceneMgr. GenerateMap creates a scene from the PreAdSceneBg prefab when none is passed.
 * It then rebuilds the ground, edge, decoration, building, prop, monster and NPC layers in that
 * order, and each layer returns its previous objects to PoolManager before spawning new ones. Edge
 * generation also adds pooled fill-in tiles outside the border ring and tracks them per edge
 * parent in _edgeAdds. The generated scene becomes CurScene, which the enter and exit methods show
 * or hide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class AdventureScene : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; if several instances exist, the last one to wake wins.
    /// </summary>
    public static AdventureScene Instance;
    public GameObject PreAdSceneBg;
    public AdSceneBg CurScene;
    public List<GameObject> AllScenes;
    /// <summary>
    /// Fill-in tiles created by CreatEdgeAdd, keyed by the scene's edge parent transform, so each
    /// scene's extras can be found and returned to the pool on its next edge rebuild; they are
    /// never part of LayerEdge.
    /// </summary>
    private readonly Dictionary<Transform, List<GameObject>> _edgeAdds = new Dictionary<Transform, List<GameObject>>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// ms is used only to name a newly instantiated scene; a scene that is passed in keeps its name
    /// and is regenerated in place. The returned scene is also stored as CurScene and activated if
    /// it is inactive.
    /// </summary>
    public AdSceneBg GenerateMap(string ms, AdSceneBg scene)
    {
        if (scene == null)
        {
            var adSceneBg = Instantiate(PreAdSceneBg);
            adSceneBg.transform.SetParent(transform);
            AllScenes.Add(adSceneBg);
            scene = adSceneBg.GetComponent<AdSceneBg>();
            adSceneBg.name = ms;
        }
        GenerateGround(scene);
        GenerateEdge(scene);
        GenerateDecorate(scene);
        GenerateBuild(scene);
        GenerateProp(scene);
        GenerateMonster(scene);
        GenerateNpc(scene);
        CurScene = scene;
        if (!CurScene.gameObject.activeInHierarchy)
        {
            CurScene.gameObject.SetActive(true);
        }
        return scene;
    }

    public void GenerateGround(AdSceneBg scene)
    {
        var blanks = AdventureSceneMgr.Instance.AdventureBlanks;
        // When there are no ground blanks, the old tiles are left in place rather than cleared;
        // each new tile copies its blank's sprite and world position.
        if (blanks.Count > 0)
        {
            foreach (var a in scene.LayerGround)
            {
                PoolManager.Instance.UnSpawn(a);
            }
            scene.LayerGround.Clear();
            foreach (var ad in blanks)
            {
                var ground = PoolManager.Instance.Spawn("PreGround");
                var sp = ground.GetComponent<SpriteRenderer>();
                ResMgr.Intance.SetSprite(sp, ad.ImageId);
                ground.transform.SetParent(scene.ParentGround.transform);
                ground.transform.position = ad.transform.position;
                scene.LayerGround.Add(ground);
            }
        }
    }

    public void GenerateEdge(AdSceneBg scene)
    {
        var blanks = AdventureSceneMgr.Instance.AdventureEdgeBlanks;
        // maxX and maxY are the far border coordinates of the edge ring; the near border sits at
        // -1 on both axes. Example: a ring spanning x -1..5 and y -1..4 gives maxX 5 and maxY 4.
        var maxY = blanks.Count > 0 ? blanks.Max(p => p.PosXy.y) : 0;
        var maxX = blanks.Count > 0 ? blanks.Max(p => p.PosXy.x) : 0;
        if (blanks.Count > 0)
        {
            // The fill-in sprite is chosen from the first edge tile's image name. Each of the four
            // name checks overwrites addHelper, so if several fragments match, the last check
            // wins. All fill-ins share the first tile's z.
            var first = blanks[0];
            var bz = first.transform.position.z;
            var imageName = first.ImageId;
            var addHelper = string.Empty;
            if (imageName.Contains("人族"))
            {
                addHelper = "人族边界-补";
            }
            if (imageName.Contains("恶魔"))
            {
                addHelper = "恶魔边界-补";
            }
            if (imageName.Contains("不死"))
            {
                addHelper = "不死边界-补";
            }
            if (imageName.Contains("精灵"))
            {
                addHelper = "精灵边界-补";
            }
            // Tiles listed in LayerEdge and fill-ins recorded by CreatEdgeAdd are returned to the pool.
            foreach (var a in scene.LayerEdge)
            {
                PoolManager.Instance.UnSpawn(a);
            }
            scene.LayerEdge.Clear();
            List<GameObject> oldAdds;
            if (_edgeAdds.TryGetValue(scene.ParentEdge.transform, out oldAdds))
            {
                foreach (var a in oldAdds)
                {
                    PoolManager.Instance.UnSpawn(a);
                }
                oldAdds.Clear();
            }
            foreach (var ad in blanks)
            {
                var ground = PoolManager.Instance.Spawn("PreGround");
                var sp = ground.GetComponent<SpriteRenderer>();
                ResMgr.Intance.SetSprite(sp, ad.ImageId);
                ground.transform.SetParent(scene.ParentEdge.transform);
                ground.transform.position = ad.transform.position;
                ground.transform.eulerAngles = new Vector3(0, 0, ad.MapDataBase.Angle);
                sp.flipX = ad.MapDataBase.FlipX;
                sp.flipY = ad.MapDataBase.FlipY;
                scene.LayerEdge.Add(ground);
                // Each corner of the ring receives three fill-ins: the diagonal cell and both
                // orthogonal cells one step further out. Each continue stops the tile from
                // matching a later case. Example with maxX 5 and maxY 4: corner (5,4) adds (6,5),
                // (5,5) and (6,4).
                if (ad.PosXy == new Vector2Int(-1, -1))
                {
                    CreatEdgeAdd(addHelper, new Vector3(-2, -2, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(-2, -1, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(-1, -2, bz), scene.ParentEdge.transform);
                    continue;
                }
                if (ad.PosXy == new Vector2Int(maxX, maxY))
                {
                    CreatEdgeAdd(addHelper, new Vector3(maxX + 1, maxY + 1, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(maxX, maxY + 1, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(maxX + 1, maxY, bz), scene.ParentEdge.transform);
                    continue;
                }
                if (ad.PosXy == new Vector2Int(-1, maxY))
                {
                    CreatEdgeAdd(addHelper, new Vector3(-2, maxY + 1, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(-1, maxY + 1, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(-2, maxY, bz), scene.ParentEdge.transform);
                    continue;
                }
                if (ad.PosXy == new Vector2Int(maxX, -1))
                {
                    CreatEdgeAdd(addHelper, new Vector3(maxX + 1, -2, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(maxX, -2, bz), scene.ParentEdge.transform);
                    CreatEdgeAdd(addHelper, new Vector3(maxX + 1, -1, bz), scene.ParentEdge.transform);
                    continue;
                }
                // Side tiles strictly between the corners get a single fill-in one step outward:
                // the bottom side to y -2, top to maxY+1, left to x -2 and right to maxX+1. Blanks
                // off the ring match no case and get none. Fill-in positions are built directly
                // from grid coordinates, while the border tile itself uses its blank's transform
                // position.
                if (ad.PosXy.y == -1 && ad.PosXy.x > -1 && ad.PosXy.x < maxX)
                {
                    CreatEdgeAdd(addHelper, new Vector3(ad.PosXy.x, -2, bz), scene.ParentEdge.transform);
                    continue;
                }
                if (ad.PosXy.y == maxY && ad.PosXy.x > -1 && ad.PosXy.x < maxX)
                {
                    CreatEdgeAdd(addHelper, new Vector3(ad.PosXy.x, maxY + 1, bz), scene.ParentEdge.transform);
                    continue;
                }
                if (ad.PosXy.x == -1 && ad.PosXy.y > -1 && ad.PosXy.y < maxY)
                {
                    CreatEdgeAdd(addHelper, new Vector3(-2, ad.PosXy.y, bz), scene.ParentEdge.transform);
                    continue;
                }
                if (ad.PosXy.x == maxX && ad.PosXy.y > -1 && ad.PosXy.y < maxY)
                {
                    CreatEdgeAdd(addHelper, new Vector3(maxX + 1, ad.PosXy.y, bz), scene.ParentEdge.transform);
                    continue;
                }
            }
        }
    }
    /// <summary>
    /// Spawns one pooled ground tile with the given sprite at an absolute world position under
    /// parent and records it in _edgeAdds, creating that parent's list on first use. It does not
    /// add the tile to any scene layer list.
    /// </summary>
    void CreatEdgeAdd(string imageName, Vector3 pos, Transform parent)
    {
        var ground = PoolManager.Instance.Spawn("PreGround");
        var sp = ground.GetComponent<SpriteRenderer>();
        ResMgr.Intance.SetSprite(sp, imageName);
        ground.transform.SetParent(parent);
        ground.transform.position = pos;
        List<GameObject> adds;
        if (!_edgeAdds.TryGetValue(parent, out adds))
        {
            adds = new List<GameObject>();
            _edgeAdds[parent] = adds;
        }
        adds.Add(ground);
    }

    /// <summary>
    /// Unlike ground and edge, this layer's old objects are always cleared, even when the new list
    /// is empty. Each blank's ShowObjLink is set to its spawned object, linking the data blank to
    /// its visual.
    /// </summary>
    void GenerateDecorate(AdSceneBg scene)
    {
        foreach (var a in scene.LayerDecorate)
        {
            PoolManager.Instance.UnSpawn(a);
        }
        scene.LayerDecorate.Clear();
        var build = AdventureSceneMgr.Instance.AdventureBlankDecorate;
        foreach (var ad in build)
        {
            var blank = ad;
            var image = PoolManager.Instance.Spawn("PreImage");
            ad.ShowObjLink = image;
            var sp = image.GetComponent<SpriteRenderer>();
            ResMgr.Intance.SetSprite(sp, ad.ConfigMapDecorate.ImageName);
            sp.flipX = blank.ConfigMapDecorate.FlipX;
            sp.flipY = blank.ConfigMapDecorate.FlipY;
            image.transform.SetParent(scene.ParentDecorate.transform);
            image.transform.position = ad.transform.position;
            scene.LayerDecorate.Add(image);
        }
    }

    /// <summary>
    /// Same steps as the decoration layer, reading ConfigMapBuild for sprite and flips and
    /// parenting under ParentBuild.
    /// </summary>
    public void GenerateBuild(AdSceneBg scene)
    {
        foreach (var a in scene.LayerBuild)
        {
            PoolManager.Instance.UnSpawn(a);
        }
        scene.LayerBuild.Clear();
        var build = AdventureSceneMgr.Instance.AdventureBlankBuild;
        foreach (var ad in build)
        {
            var blank = ad;
            var image = PoolManager.Instance.Spawn("PreImage");
            ad.ShowObjLink = image;
            var sp = image.GetComponent<SpriteRenderer>();
            ResMgr.Intance.SetSprite(sp, blank.ConfigMapBuild.ImageName);
            sp.flipX = blank.ConfigMapBuild.FlipX;
            sp.flipY = blank.ConfigMapBuild.FlipY;
            image.transform.SetParent(scene.ParentBuild.transform);
            image.transform.position = ad.transform.position;
            scene.LayerBuild.Add(image);
        }
    }

    /// <summary>
    /// Same steps again, using ConfigMapProp and ParentProp.
    /// </summary>
    public void GenerateProp(AdSceneBg scene)
    {
        foreach (var a in scene.LayerProp)
        {
            PoolManager.Instance.UnSpawn(a);
        }
        scene.LayerProp.Clear();
        var build = AdventureSceneMgr.Instance.AdventureBlankProp;
        foreach (var ad in build)
        {
            var blank = ad;
            var image = PoolManager.Instance.Spawn("PreImage");
            ad.ShowObjLink = image;
            var sp = image.GetComponent<SpriteRenderer>();
            ResMgr.Intance.SetSprite(sp, blank.ConfigMapProp.ImageName);
            sp.flipX = blank.ConfigMapProp.FlipX;
            sp.flipY = blank.ConfigMapProp.FlipY;
            image.transform.SetParent(scene.ParentProp.transform);
            image.transform.position = ad.transform.position;
            scene.LayerProp.Add(image);
        }
    }

    /// <summary>
    /// Monster entries are stored as AdventureMonster components, so their GameObjects are what go
    /// back to the pool; new ones come from the PreAdMonster pool entry.
    /// </summary>
    public void GenerateMonster(AdSceneBg scene)
    {
        foreach (var a in scene.LayerMonster)
        {
            PoolManager.Instance.UnSpawn(a.gameObject);
        }
        scene.LayerMonster.Clear();
        var build = AdventureSceneMgr.Instance.AdventureBlankMonster;
        foreach (var ad in build)
        {
            var mm = PoolManager.Instance.Spawn("PreAdMonster");
            ad.ShowObjLink = mm;
            var am = mm.GetComponent<AdventureMonster>();
            mm.transform.SetParent(scene.ParentMonster.transform);
            mm.transform.position = ad.transform.position;
            scene.LayerMonster.Add(am);
        }
    }

    public void GenerateNpc(AdSceneBg scene)
    {
        foreach (var a in scene.LayerNpc)
        {
            PoolManager.Instance.UnSpawn(a.gameObject);
        }
        scene.LayerNpc.Clear();
        // NPCs use the PreAdNpc pool entry but are still collected into LayerNpc through their
        // AdventureMonster component.
        var build = AdventureSceneMgr.Instance.AdventureBlankNpc;
        foreach (var ad in build)
        {
            var nm = PoolManager.Instance.Spawn("PreAdNpc");
            ad.ShowObjLink = nm;
            var am = nm.GetComponent<AdventureMonster>();
            nm.transform.SetParent(scene.ParentNpc.transform);
            nm.transform.position = ad.transform.position;
            scene.LayerNpc.Add(am);
        }
    }

    #region
    /// <summary>
    /// Both methods need CurScene set by GenerateMap first; they only deactivate or reactivate it
    /// and release no pooled objects.
    /// </summary>
    public void EscAdvantureGame()
    {
        CurScene.gameObject.SetActive(false);
    }

    public void InitAdvantureGame()
    {
        CurScene.gameObject.SetActive(true);
    }
    #endregion
}
