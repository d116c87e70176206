/*
 * Test MonoBehaviour with OnGUI buttons and context-menu commands that log values or load bytes
 * into RawImage. It also has a coroutine that loads a hot-fix assembly and its symbols from
 * streaming assets into an ILRuntime AppDomain, and a drop handler that logs.
 */
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Generated;
using Mono.Cecil.Cil;
using Mono.Cecil.Pdb;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.U2D;
using Application = UnityEngine.Application;

public class testwbx : MonoBehaviour, IDropHandler
{
    public bool FinishLoadDll;
    public ILRuntime.Runtime.Enviorment.AppDomain appdomain;

    public Material Material;
    public SkeletonDataAsset Asset;
    public SpriteAtlas Atlas;

    public Texture2D Texture2;
    public TextAsset TextAsset;
    public RawImage RawImage;

    public List<Image> Images;


    [Range(0, 1)]
    public float fillPercent;

    [SpineAnimation] public string fillAnimationName;

    public int count;

    public float curFrame = 0;

    public bool goy;
    public bool goy2;

    SkeletonRenderer skeletonRenderer;
    Spine.Animation fillAnimation;


    public List<SkeletonAnimation> SkeletonAnimations;

    public Transform target;
    public Vector3 sourcePos;
    public SkeletonAnimation mSkeletonAnimation;
    public SkeletonAnimation targetSkeletonAnimation;
    private float CurTime = 0;

    private float CurTime2 = 0;

    /// <summary>
    /// Records the starting world position and the SkeletonRenderer on this object.
    /// </summary>
    void Awake()
    {
        sourcePos = transform.position;
        skeletonRenderer = GetComponent<SkeletonRenderer>();
    }


    private void Start()
    {
        
    }

    [ContextMenu("goTexture")]
    public void GoTexture()
    {
        // Substring(3) drops the first three characters, so "lv.3" logs "3".
        string go = "lv.3";
        string gogo = go.Substring(3);
        Debug.Log(gogo);

    }
    public Transform Btn1;
    public Transform Btn2;

    public RectTransform canv;

    public Vector3 pos1;
    public Vector3 pos2;
    public Vector3 pos3;
    public Vector2 pos4;

    public byte[] pbgbytes;
    public string gogo;
    public string gogoUid;
    public int size = 64;

    private void Update()
    {
    }

    private void OnGUI()
    {
        if(GUILayout.Button("go"))
        {
           // Format "D" yields 32 hex digits in hyphenated groups.
           gogo = System.Guid.NewGuid().ToString("D");
        }

        if (GUILayout.Button("go22"))
        {
            // Logs 5 twice, once through a square root and once through a power of 0.5.
            var go = 25;
            Debug.Log(Mathf.Sqrt(go));
            Debug.Log(Mathf.Pow(go,0.5f));
        }

        if (GUILayout.Button("go33"))
        {

            // Appends the fixed bytes to pbgbytes, then loads the same bytes into a new texture.
            // LoadImage resizes the texture to the decoded size when it succeeds, and
            // SetNativeSize sizes the RawImage to match.
            var go = pbgbytes.ToList();
            byte[] png2 = new byte[] {    137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64, 0, 0, 0, 64 };
            go.AddRange(png2);

            pbgbytes = go.ToArray();

            Texture2D texture = new Texture2D(60, 60);
            ImageConversion.LoadImage(texture, png2);
            RawImage.texture = texture;
            RawImage.SetNativeSize();
        }

    }
    [ContextMenu("pp")]
    public void GoGo2()
    {
    }

    [ContextMenu("gogo")]
    public void GoGo()
    {

        StringBuilder sb1 = new StringBuilder();

        StringBuilder sb2 = new StringBuilder();

        List<int> gogo2 = new List<int> ();
        List<string> gogo3 = new List<string>();

        // Builds a 30-entry table. i = 5 gives 5 × 14 + 10 = 80, tripled to 240. i = 9 gives 172,
        // tripled to 516, then cut to 510 by the integer divide and multiply by 10. i = 10
        // switches to i × (2i + 3) = 230, giving 690.
        for (int i = 0; i < 30; i++)
        {
            int hp = (int)(i * (i + 9) + 10);
            if (i > 9) hp = i * (i + i + 3);
            if (i > 19) hp = i * (i + i + 5);
            if (i > 29) hp = i * (i + i + 7);

            hp = (int)(hp * 3f);

            hp = hp / 10 * 10;


            gogo2.Add(hp);
            gogo3.Add(hp + ",");
            sb1.AppendLine(hp.ToString());
        }

        StringBuilder sb3 = new StringBuilder();

        foreach (var item in gogo2)
        {
            sb3.AppendLine($"{item},");
        }


        // sb1 and sb3 hold the same values, sb3 with a trailing comma on each line; sb3 goes to
        // the error log.
        Debug.Log($"{sb1}");
        Debug.LogError($"{sb3}");
    }

    private IEnumerator LoadHotFixAssembly()
    {
        // 首先实例化ILRuntime的AppDomain，AppDomain是一个应用程序域，每个AppDomain都是一个独立的沙盒
        appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        // 正常项目中应该是自行从其他地方下载dll，或者打包在AssetBundle中读取，平时开发以及为了演示方便直接从StreammingAssets中读取，
        // 正式发布的时候需要大家自行从其他地方加载dll
        string url = UnityEngine.Application.streamingAssetsPath;
        url = UnityEngine.Application.streamingAssetsPath;

        // Waits one frame at a time until the request finishes; on an error it logs and ends, so
        // InitializeIlRuntime and OnHotFixLoaded are never reached.
        WWW www = new UnityEngine.WWW(url + "/HotFix_Project.dll");
        while (!www.isDone)
            yield return null;
        if (!string.IsNullOrEmpty(www.error))
        {
            UnityEngine.Debug.LogError(www.error);
            yield break;
        }
        byte[] dll = www.bytes;
        www.Dispose();
        www = new UnityEngine.WWW(url + "/HotFix_Project.pdb");
        while (!www.isDone)
            yield return null;
        if (!string.IsNullOrEmpty(www.error))
        {
            UnityEngine.Debug.LogError(www.error);
            yield break;
        }
        byte[] pdb = www.bytes;
        using (System.IO.MemoryStream fs = new MemoryStream(dll))
        {
            using (System.IO.MemoryStream p = new MemoryStream(pdb))
            {
                // Loads the dll stream into the AppDomain with a PdbReaderProvider; both memory
                // streams are disposed when the using blocks close.
                appdomain.LoadAssembly(fs, null, new PdbReaderProvider());
            }
        }

        // Runs only after the assembly has loaded, in this order.
        InitializeIlRuntime();
        OnHotFixLoaded();
    }

    void InitializeIlRuntime()
    {
    }

    void OnHotFixLoaded()
    {

    }

    /// <summary>
    /// Logs through the error channel whenever something is dropped on this object.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        Debug.LogError("ggg");
    }

}
