/*
 * Singleton set in Awake that spawns a pooled "HudFightText" object, writes the given string into
 * its TextMeshPro and returns it for the caller to place and release.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

//Hub看板管理脚本
public class HudMgr : MonoBehaviour {

    public static HudMgr Instance;

    private void Awake() {
        Instance = this;
    }

    public GameObject ShowFightText(string val) {
        var go = PoolManager.Instance.Spawn("HudFightText");
        var text = go.GetComponent<TextMeshPro>();
        text.text = val;
        return go;
    }

}
