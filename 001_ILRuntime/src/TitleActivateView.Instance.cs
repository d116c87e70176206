/*
 * Partial TitleActivateView exposing a static Instance field.
 */
using Spine.Unity;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class TitleActivateView : View
{
    public static TitleActivateView Instance;

}
