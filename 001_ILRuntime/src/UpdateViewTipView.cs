/*
 * Prompt telling the player to update the game. Open shows the frame and fills its text from
 * HotFixMgr, and the button calls HotFixMgr.GoUpdateGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateViewTipView : MonoBehaviour
{
    public Text Des;
    public GameObject BtnGo;
    public GameObject ObjFrame;
    
    public void Awake()
    {
        EventTriggerListener.Get(BtnGo).onClick = Close;
    }

    private void Close(GameObject obj)
    {
        HotFixMgr.GoUpdateGame();
    }

    public void Open()
    {
        var time = 0.35f;
        // Starts at 0.6 scale so the frame grows to full size over 0.35 seconds with an
        // overshooting ease.
        ObjFrame.transform.localScale = Vector3.one * 0.6f;
        ObjFrame.gameObject.SetActive(true);
        LeanTween.scale(ObjFrame, Vector3.one, time).setEaseOutBack();
        ObjFrame.gameObject.SetActive(true);
        this.Des.text = HotFixMgr.GetUpdateGameInfo();
    }
}
