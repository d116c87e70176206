/*
 * Feedback panel references: info text, input field, and send and rating buttons.
 */
using UnityEngine;
using UnityEngine.UI;
public class SettingFeedBack: MonoBehaviour
{
    public Text DesInfo;
    public InputField InputField;
    public GameObject BtnSend;
    public GameObject BtnRating;
}
