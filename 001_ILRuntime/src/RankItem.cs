using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of a ranking: rank, name, score, icon and team.
/// </summary>
public class RankItem : MonoBehaviour
{
    public Text DesRank;
    public Text DesName;
    public Text DesScore;
    public Text DesBossNum;
    public Text DesTextStage;
    public Text DesTextScore;
    public Image Icon;
    public List<UiSlot> TeamItems;
}
