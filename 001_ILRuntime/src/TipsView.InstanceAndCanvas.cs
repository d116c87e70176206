/*
 * Partial TipsView holding the static Instance and two lazily cached lookups: CanvasRoot from the
 * root object's RectTransform and CurCamera from Camera.main, each fetched on first read.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class TipsView : MonoBehaviour
{
    public static TipsView Instance;  // 用于存储单例的实例

    private RectTransform _canvasRoot;
    [HideInInspector]
    public RectTransform CanvasRoot => _canvasRoot ?? (_canvasRoot = transform.root.GetComponent<RectTransform>());

    private Camera _curCamera;
    [HideInInspector]
    public Camera CurCamera => _curCamera ?? (_curCamera = Camera.main);

    public Transform ParentRewards;
}
