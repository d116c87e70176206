using System;
using System.IO;
using Game;
using UnityEngine;

/// <summary>
/// Global game manager, kept across scenes. Owns the coroutine, update and notification helpers and
/// loads the hot-update dll into the ILRuntime domain.
/// </summary>
public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;
    public static ILMgr ILMgr = new ILMgr();
    public static CoroutineMgr CoroutineMgr;
    public static UpdateMgr UpdateMgr;
    public static NotificationCentre NotificationCentre;
    /// <summary>
    /// The hot-update dll comes from the downloaded resources rather than StreamingAssets.
    /// </summary>
    public static bool FixFormAssetbundle;

    public bool FinishLoadDll;
    /// <summary>
    /// 强行读取本地dll, skipping the app version gate.
    /// </summary>
    public bool LoadFixDev;
    /// <summary>
    /// Set on the GameMgr placed in the main scene, for playing that scene without the login scene.
    /// </summary>
    public bool DebugModeFromMainSceneGo;
    public bool SkipTutorial;
    public bool IsAndoid;
    public bool IsIos;
    public Action OnResume;
    public Action OnStop;

    private void Awake()
    {
        // The one carried over from the login scene wins over the copy in the main scene.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        CoroutineMgr = GetComponent<CoroutineMgr>() ?? gameObject.AddComponent<CoroutineMgr>();
        UpdateMgr = GetComponent<UpdateMgr>() ?? gameObject.AddComponent<UpdateMgr>();
        NotificationCentre = GetComponent<NotificationCentre>() ?? gameObject.AddComponent<NotificationCentre>();
        IsAndoid = Application.platform == RuntimePlatform.Android;
        IsIos = Application.platform == RuntimePlatform.IPhonePlayer;
    }

    private void Start()
    {
        if (!DebugModeFromMainSceneGo)
        {
            return;
        }
        // Played from the main scene: nothing downloaded, so the local dll starts the game here.
        ILMgr.Init(() => { });
        InitialIL();
        HotFixMgr.Appdomain = ILMgr.appdomain;
        HotFixMgr.Init(ILMgr.appdomain);
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            OnStop?.Invoke();
        }
        else
        {
            OnResume?.Invoke();
        }
    }

    /// <summary>
    /// Loads HotFix_Project.dll and its pdb into ILMgr.appdomain, registers the CLR bindings, then sets
    /// FinishLoadDll.
    /// </summary>
    public void InitialIL()
    {
        var folder = FixFormAssetbundle ? NetworkConfig.AssetbundleDataPath : Application.streamingAssetsPath;
        var dll = File.ReadAllBytes(Path.Combine(folder, "HotFix_Project.dll"));
        var pdbPath = Path.Combine(folder, "HotFix_Project.pdb");
        var pdb = File.Exists(pdbPath) ? File.ReadAllBytes(pdbPath) : null;
        ILMgr.LoadAssembly(dll, pdb);
        FinishLoadDll = true;
    }
}
