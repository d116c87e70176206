/*
 * Holds the image, text and map-cell references for a character detail page. Unity does not
 * serialize a Dictionary, so MapMoveRanges must be filled at runtime.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TutorialChaDetailView : View
{
    public Image ImageHero;
    public Image ImageCharacter;
    public Image ImageCharacterWord;
    public Image ImageMapMiddle;
    public Text DesCharacter;
    public Text DesCharacterPoition;
    public Text DesCharacterDes;
    public List<GameObject> MoveRangesBlank;
    public Dictionary<Vector2, GameObject> MapMoveRanges;
}
