using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A floating reward note spawned from the pool.
/// </summary>
public class RewardTips : MonoBehaviour
{
    public Text DesCount;
    public Text DesName;
    public Text DesTextX;
    public Image Icon;
}
