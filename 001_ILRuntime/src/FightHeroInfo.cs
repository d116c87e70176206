/*
 * Slides and fades a battle hero info card in and out with DOTween. IsShow guards both directions,
 * so a repeated Show or Hide does nothing. Each call kills the running tweens on the transform and
 * CanvasGroup before starting new ones, so the two directions never run at once.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FightHeroInfo : MonoBehaviour {
    public bool IsShow;
    public CanvasGroup CanvasGroup;
    public Image ImageIcon;
    public Image ImageCharacter;
    public GameObject BtnShowSkill;
    public Slider SliderHp;
    public Text DesLv;
    public Text DesName;
    public Text DesCount;
    public Text DesHp;
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;
    public List<Image> ImagesBuff;
    public List<Text> DesBuff;

    public void Show() {
        if (this.IsShow) { return; }
        this.IsShow = true;

        DOTween.Kill(transform, false);
        DOTween.Kill(CanvasGroup, false);

        this.CanvasGroup.alpha = 0;
        // Show always starts from y = -40, which is where Hide sends the card, so the card rises
        // 58 units to y = 18 over 0.22 s.
        transform.localPosition = new Vector3(-188, -40, 0);
        transform.DOLocalMoveY(18, 0.22f).SetEase(Ease.InSine);
        CanvasGroup.DOFade(1, 0.22f).SetEase(Ease.InSine);
    }

    public void Hide() {
        if (!this.IsShow) { return; }
        this.IsShow = false;
        DOTween.Kill(CanvasGroup, false);
        DOTween.Kill(transform, false);

        // Hide resets neither position nor alpha, so it reverses from wherever Show left off.
        transform.DOLocalMoveY(-40, 0.16f).SetEase(Ease.InSine);
        CanvasGroup.DOFade(0, 0.16f).SetEase(Ease.InSine);
    }
}
