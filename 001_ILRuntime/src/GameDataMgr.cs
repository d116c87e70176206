/*
 * Loads the packed game data text. LoadFormAssetBundle waits for ResMgr to fetch the
 * "data/gamedata" bundle, keeps its first TextAsset in TextAssetGameData and unloads the bundle.
 * On failure it logs an error and leaves the text unset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameDataMgr : MonoBehaviour
{
    public bool IsTest = false;
    /// <summary>
    /// 是否使用加密数据  只在发包时打开
    /// </summary>
    public bool UseEncryData;

    public static GameDataMgr Instance;

    void Awake()
    {
        Instance = this;
    }
    public AssetBundle AssetBundleGameData;
    public TextAsset TextAssetGameData;

    public IEnumerator LoadFormAssetBundle()
    {
        Debug.Log("加载gamedata数据");
        var loading = true;
        yield return StartCoroutine(ResMgr.LoadAssetBundle("data/gamedata", bundle =>
        {
            loading = false;
            AssetBundleGameData = bundle;
        }, () =>
        {
            loading = false;
            AssetBundleGameData = null;
        }));

        // Waits a frame at a time until one of the callbacks clears loading. If a callback already
        // ran, the loop exits at once.
        while (loading)
        {
            yield return 0;
        }
        if (AssetBundleGameData == null)
        {
            Debug.LogError("加载gamedata数据失败");
            yield break;
        }
        // The bundle must hold at least one TextAsset, and only the first is kept. Unload(false)
        // frees the bundle but keeps that loaded asset usable.
        TextAssetGameData = AssetBundleGameData.LoadAllAssets<TextAsset>()[0];
        AssetBundleGameData.Unload(false);
        Debug.Log("加载gamedata数据 成功!执行完毕");
    }
}
