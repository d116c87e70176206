/*
 * Holds Inspector-assignable references to buttons, backgrounds, an icon and text fields, with no
 * logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskItem : MonoBehaviour
{

    public GameObject BtnGet;
    public GameObject BtnGoFinish;
    public GameObject BgFinish;
    public GameObject BgUnFinish;
    public Image Icon;
    /// <summary>
    /// The reward images and texts share the numbers 1 to 3.
    /// </summary>
    public Image ImageReward1;
    public Image ImageReward2;
    public Image ImageReward3;
    public Text DesReward1;
    public Text DesReward2;
    public Text DesReward3;
    public Text DesTitle;
    public Text DesContent;
    public Text DesPro;

}
