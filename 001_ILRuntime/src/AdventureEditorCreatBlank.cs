/*
 * Builds a SizeX by SizeY grid of ground tiles under SpSceneBlankParent, framed by a ring of edge
 * tiles and four corner tiles, and paints all of them with one ground texture. GoGrid drives the
 * whole rebuild. It destroys the old tiles and fills BlanksBg with the main cells. It then places
 * edges and corners by parsing those cells' names, so the main cells must be in BlanksBg before
 * GenerateEdge and GenerateCorner run. BlanksPos mirrors BlanksBg index for index, holding each
 * tile's name up to the '|' separator, and Awake publishes the component through the static
 * Instance.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Blank创建管理  背景或者备选项列表
/// </summary>
public class AdventureEditorCreatBlank : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; a later-awakened instance replaces it.
    /// </summary>
    public static AdventureEditorCreatBlank Instance;

    /// <summary>
    /// Spacing between cell centres in world units; it is hidden from the Inspector, so it keeps
    /// its serialized value unless code changes it.
    /// </summary>
    [HideInInspector]
    public float CellDic = 1f;
    public int SizeX = 12;
    public int SizeY = 12;
    public Transform SpSceneBlankParent;
    public List<GameObject> PreBlanksBg;
    public List<GameObject> PreBlankEdge;
    public List<GameObject> PreBlankCorner;

    /// <summary>
    /// Every generated tile renderer, in the order GoGrid appends them: main cells first, then
    /// edges, then corners.
    /// </summary>
    public List<SpriteRenderer> BlanksBg;
    public string GroundName;//地面名称

    /// <summary>
    /// Grid keys parallel to BlanksBg, e.g. "3x2" for a main cell; edge and corner names contain no
    /// '|' and are stored whole, such as "bottomEdge".
    /// </summary>
    public List<string> BlanksPos;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        BlanksPos = new List<string>();
        // Rebuilds the keys from tiles already in the scene; a name of "3x2|" followed by
        // GroundName gives "3x2".
        foreach (var item in BlanksBg)
        {
            var pos = item.gameObject.name;
            if (item.gameObject.name.Contains("|"))
            {
                pos = item.gameObject.name.Split('|')[0];
            }
            BlanksPos.Add(pos);
        }
    }

    public void Clear()
    {
        foreach (var item in BlanksBg)
        {
            // Skips entries whose objects have already been destroyed.
            if (item == null)
            {
                continue;
            }
            DestroyImmediate(item.gameObject);
        }

        // Walks the children from last to first because DestroyImmediate detaches each child at
        // once, which would shift the indices of a forward loop.
        for (int i = SpSceneBlankParent.childCount - 1; i >= 0; i--)
        {
            var tsf = SpSceneBlankParent.GetChild(i);
            DestroyImmediate(tsf.gameObject);
        }

        BlanksBg.Clear();
    }

    /// <summary>
    /// Also runnable from the component's context menu in the Inspector.
    /// </summary>
    [ContextMenu("Grid")]
    public void GoGrid()
    {
        //清理场景地形
        foreach (var item in BlanksBg)
        {
            if (item == null)
            {
                continue;
            }
            DestroyImmediate(item.gameObject);
        }

        for (int i = SpSceneBlankParent.childCount - 1; i >= 0; i--)
        {
            var tsf = SpSceneBlankParent.GetChild(i);
            DestroyImmediate(tsf.gameObject);
        }

        BlanksBg.Clear();

        //生成主体区域
        BlanksBg.AddRange(GenerateMainGroup());
        // Colliders go only on main cells, since edges and corners are appended after this loop.
        foreach (var item in BlanksBg)
        {
            item.gameObject.AddComponent<BoxCollider>();
        }
        //生成四周边缘
        var edges = GenerateEdge();
        foreach (var item in edges)
        {
            // Frame tiles are tinted white at 30% alpha.
            item.color = new Color(1, 1, 1, 0.3f);
        }
        //生成四角边缘
        var corners = GenerateCorner();
        foreach (var item in corners)
        {
            item.color = new Color(1, 1, 1, 0.3f);
        }
        BlanksBg.AddRange(edges);
        BlanksBg.AddRange(corners);

        //重新生成坐标
        BlanksPos = new List<string>();

        foreach (var item in BlanksBg)
        {
            // Finds the GroundItems entry whose texture name equals GroundName; if none matches,
            // Find returns null and reading .Texture throws. The cast needs that texture to be a
            // Texture2D, and Sprite.Create takes the full texture rect with a centred pivot.
            var mat = AdventureEditorHelper.Instance.GroundItems.Find(g => g.Texture.name.Equals(GroundName)).Texture;
            Sprite sp = Sprite.Create((Texture2D)mat, new Rect(0, 0, mat.width, mat.height), new Vector2(0.5f, 0.5f));
            item.sprite = sp;

            var pos = item.gameObject.name;
            if (item.gameObject.name.Contains("|"))
            {
                pos = item.gameObject.name.Split('|')[0];
            }
            BlanksPos.Add(pos);
        }
    }

    //生成主体
    private List<SpriteRenderer> GenerateMainGroup()
    {
        var blanksBg = new List<SpriteRenderer>();
        // Cells are numbered row by row. With SizeX 12, i = 27 gives x = 3 and y = 2, a local
        // position of (3, 2) times CellDic, and the name "3x2|" followed by GroundName.
        for (int i = 0; i < SizeX * SizeY; i++)
        {
            var go = Instantiate(GameHelp.Random(PreBlanksBg));
            go.transform.SetParent(SpSceneBlankParent.transform);

            int x = i % SizeX;
            int y = i / SizeX;
            var setX = (x) * CellDic;
            var setY = (y) * CellDic;

            var sprite = go.GetComponent<SpriteRenderer>();

            blanksBg.Add(sprite);
            go.SetActive(true);
            go.transform.localPosition = new Vector3(setX, setY, 0f);
            var px = i % SizeX;
            var py = i / SizeX;
            go.name = $"{px}x{py}" + "|" + $"{GroundName}";
        }
        return blanksBg;
    }

    //生成右下角，左下角，左上角，右上角
    private List<SpriteRenderer> GenerateCorner()
    {
        var cornerBgs = new List<SpriteRenderer>();
        int cornerY = SizeY - 1;
        int cornerX = SizeX - 1;

        // Looks up the four grid corners by full name; if GroundName changed after the cells were
        // named, FirstOrDefault returns null and reading its transform below throws.
        var preLeftDown = BlanksBg.FirstOrDefault(p => p.name == "0x0" + "|" + $"{GroundName}");
        var preLeftUp = BlanksBg.FirstOrDefault(p => p.name == $"0x{cornerY}" + "|" + $"{GroundName}");
        var preRightDown = BlanksBg.FirstOrDefault(p => p.name == $"{cornerX}x0" + "|" + $"{GroundName}");
        var preRightUp = BlanksBg.FirstOrDefault(p => p.name == $"{cornerX}x{cornerY}" + "|" + $"{GroundName}");

        var goCorner = Instantiate(GameHelp.Random(PreBlankCorner));
        goCorner.name = "leftDownCorner";
        goCorner.SetActive(true);
        goCorner.transform.SetParent(SpSceneBlankParent.transform);
        // Each corner is placed in world space one CellDic diagonally outward from its corner
        // cell, e.g. at (-1, -1) from cell 0x0 when CellDic is 1.
        goCorner.transform.position = preLeftDown.transform.position;
        goCorner.transform.position -= new Vector3(CellDic, CellDic);
        var spriteRenderer = goCorner.GetComponent<SpriteRenderer>();
        cornerBgs.Add(spriteRenderer);

        goCorner = Instantiate(GameHelp.Random(PreBlankCorner));
        goCorner.name = "leftUpCorner";
        goCorner.SetActive(true);
        goCorner.transform.SetParent(SpSceneBlankParent.transform);
        goCorner.transform.position = preLeftUp.transform.position;
        goCorner.transform.position += new Vector3(-CellDic, CellDic);
        spriteRenderer = goCorner.GetComponent<SpriteRenderer>();
        cornerBgs.Add(spriteRenderer);

        goCorner = Instantiate(GameHelp.Random(PreBlankCorner));
        goCorner.name = "rightDownCorner";
        goCorner.SetActive(true);
        goCorner.transform.SetParent(SpSceneBlankParent.transform);
        goCorner.transform.position = preRightDown.transform.position;
        goCorner.transform.position += new Vector3(CellDic, -CellDic);
        spriteRenderer = goCorner.GetComponent<SpriteRenderer>();
        cornerBgs.Add(spriteRenderer);

        goCorner = Instantiate(GameHelp.Random(PreBlankCorner));
        goCorner.name = "rightUpCorner";
        goCorner.SetActive(true);
        goCorner.transform.SetParent(SpSceneBlankParent.transform);
        goCorner.transform.position = preRightUp.transform.position;
        goCorner.transform.position += new Vector3(CellDic, CellDic);
        spriteRenderer = goCorner.GetComponent<SpriteRenderer>();
        cornerBgs.Add(spriteRenderer);

        return cornerBgs;
    }

    //生成边缘
    private List<SpriteRenderer> GenerateEdge()
    {
        var edgeBgs = new List<SpriteRenderer>();

        // Takes y from the name: "3x0|" plus GroundName, split on 'x', gives "3" and "0|…", and
        // the part before '|' is "0", so this picks the bottom row.
        var edges = BlanksBg.Where(p => p.name.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[1].Split('|')[0] == "0");
        foreach (var item in edges)
        {
            var go = Instantiate(GameHelp.Random(PreBlankEdge));
            go.name = "bottomEdge";
            go.SetActive(true);
            go.transform.SetParent(SpSceneBlankParent.transform);
            go.transform.position = item.transform.position;
            go.transform.position -= new Vector3(0, CellDic);
            var spriteRenderer = go.GetComponent<SpriteRenderer>();
            edgeBgs.Add(spriteRenderer);
        }

        // Same parse, matching the top row, y = SizeY - 1.
        edges = BlanksBg.Where(p => p.name.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[1].Split('|')[0] == $"{SizeY - 1}");
        foreach (var item in edges)
        {
            var go = Instantiate(GameHelp.Random(PreBlankEdge));
            go.name = "upEdge";
            go.SetActive(true);
            go.transform.SetParent(SpSceneBlankParent.transform);
            go.transform.position = item.transform.position;
            go.transform.position += new Vector3(0, CellDic);
            var spriteRenderer = go.GetComponent<SpriteRenderer>();
            edgeBgs.Add(spriteRenderer);
        }

        // Index 0 of the split is x, so this picks the left column. Each corner cell matches both
        // a row query and a column query, so it gets two edge tiles; a 12 by 12 grid yields 48
        // edges.
        edges = BlanksBg.Where(p => p.name.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[0] == "0");
        foreach (var item in edges)
        {
            var go = Instantiate(GameHelp.Random(PreBlankEdge));
            go.name = "leftEdge";
            go.SetActive(true);
            go.transform.SetParent(SpSceneBlankParent.transform);
            go.transform.position = item.transform.position;
            go.transform.position -= new Vector3(CellDic, 0);
            var spriteRenderer = go.GetComponent<SpriteRenderer>();
            edgeBgs.Add(spriteRenderer);
        }
        edges = BlanksBg.Where(p => p.name.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[0] == $"{SizeX - 1}");
        foreach (var item in edges)
        {
            var go = Instantiate(GameHelp.Random(PreBlankEdge));
            go.name = "rightEdge";
            go.SetActive(true);
            go.transform.SetParent(SpSceneBlankParent.transform);
            go.transform.position = item.transform.position;
            go.transform.position += new Vector3(CellDic, 0);
            var spriteRenderer = go.GetComponent<SpriteRenderer>();
            edgeBgs.Add(spriteRenderer);
        }

        return edgeBgs;
    }
}
