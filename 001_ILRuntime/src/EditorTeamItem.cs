using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One team slot of the team editor.
/// </summary>
public class EditorTeamItem : MonoBehaviour
{
    public Image ImageWord;
    public Image ImageCharacter;
    public BagItem BagItem;
}
