/*
 * Modal error panel that shows a code and message. Clicks on the mask only log, so input beneath
 * the panel is absorbed; retry hides the panel and then runs the stored callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class ErrorView : MonoBehaviour {
    public GameObject RetryPanelMask;
    public GameObject RetryBtn;

    public Text ErrorMessageText;

    private void Awake() {
        EventTriggerListener.Get(RetryPanelMask).onClick = delegate (GameObject o) {
            Debug.Log("遮挡输入事件");
        };

        EventTriggerListener.Get(RetryBtn).onClick = delegate (GameObject go) {
            this.gameObject.SetActive(false);
            if (_onClick != null) {
                _onClick();

            }
        };
    }

    /// <summary>
    /// Replaced on each ShowErrorPanel call; when it is null, retry only hides the panel.
    /// </summary>
    private System.Action _onClick = null;
    public void ShowErrorPanel(int code, string msg, System.Action onClick) {
        this.gameObject.SetActive(true);

        ErrorMessageText.text = string.Format("错误代码：{0}\n{1}", code, msg);
        _onClick = onClick;
    }
}
