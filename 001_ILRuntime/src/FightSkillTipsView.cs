/*
 * Animates the player and enemy skill tip panels and resets their item slots. ShowPlayerState and
 * ShowEnemyState fade a side in or out and slide its panel horizontally. The Clear methods empty
 * the damage and cure texts, clear that side's stored skill dictionary, and return every active
 * slot to a hidden, unscaled state. DoTestAni fills five player slots with placeholder entries to
 * preview the punch animation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Game.Model;

public class FightSkillTipsView : MonoBehaviour {

    public Ease Ease;

    public CanvasGroup CanvasGroupPlayer;
    public CanvasGroup CanvasGroupEnemy;

    public CanvasGroup CanvasGroupSkillPlayer;
    public CanvasGroup CanvasGroupSkillEnemy;

    public Transform PanelPlayer;
    public Transform PanelEnemy;

    public Image ImageIconP;
    public Slider SliderP;
    public Text DesNameP;
    public Text DesDamageP;
    public Text DesCureP;
    public List<UiSlot> ItemP;

    public Image ImageIconE;
    public Slider SliderE;
    public Text DesNameE;
    public Text DesDamageE;
    public Text DesCureE;
    public List<UiSlot> ItemE;

    public Dictionary<string, int> storeSkillPlayer = new Dictionary<string, int>();
    public Dictionary<string, int> storeSkillEnemy = new Dictionary<string, int>();

    public string TipAtk = "tipAtk";
    public string TipDef = "tipDef";

    public void ShowPlayerState(bool b) {
        // a and x start as the hidden pose (alpha 0, x = 360). When b is true, the panel is
        // snapped to that pose and the targets become the shown pose. The player side mirrors x,
        // so showing goes from x = -360 to -237 and hiding goes back toward -360.
        int a = 0;
        float x = 360f;
        if (b) {
            this.CanvasGroupPlayer.alpha = a;
            this.PanelPlayer.transform.localPosition = new Vector3(-x, 247.7f, 0);
            x = 237;
            a = 1;
        }
        // Running fades and moves are killed first, so a quick show followed by a hide does not
        // leave two tweens fighting over the same values.
        this.CanvasGroupPlayer.DOKill(false);
        this.CanvasGroupSkillPlayer.DOKill(false);
        this.PanelPlayer.DOKill(false);
        this.CanvasGroupPlayer.DOFade(a, 0.22f).SetEase(Ease);
        this.CanvasGroupSkillPlayer.DOFade(a, 0.22f).SetEase(Ease);
        this.PanelPlayer.DOLocalMoveX(-x, 0.22f).SetEase(Ease);
    }

    public void ShowEnemyState(bool b) {
        int a = 0;
        float x = 360f;
        // The enemy side uses positive x: shown at 237, hidden at 360.
        if (b) {
            this.CanvasGroupEnemy.alpha = a;
            this.CanvasGroupEnemy.transform.localPosition = new Vector3(x, 247.7f, 0);
            x = 237;
            a = 1;
        }
        this.CanvasGroupEnemy.DOKill(false);
        this.CanvasGroupEnemy.DOFade(a, 0.22f).SetEase(Ease);
        this.CanvasGroupSkillEnemy.DOFade(a, 0.22f).SetEase(Ease);
        this.PanelEnemy.DOKill(false);
        this.PanelEnemy.DOLocalMoveX(x, 0.22f).SetEase(Ease);
    }

    public void Clear() {

        ClearEnemyItem();
        ClearPlayerItem();
    }

    public void ClearPlayerItem() {
        this.DesDamageP.text = string.Empty;
        this.DesCureP.text = string.Empty;
        this.storeSkillPlayer.Clear();
        foreach (var item in this.ItemP) {
            // Inactive slots are already reset, so only visible ones are touched.
            if (!item.gameObject.activeSelf) { continue; }
            item.gameObject.SetActive(false);
            // The LeanTween punch must be cancelled before the scale is reset; otherwise the tween
            // would keep writing scale after the reset.
            LeanTween.cancel(item.ImageType.gameObject);
            item.ImageType.transform.localScale = Vector3.one;
            DOTween.Kill(item.CanvasGroup, false);
            DOTween.Kill(item.CanvasGroup.transform, false);
            item.CanvasGroup.alpha = 0;
            // Hidden slots rest at alpha 0 and x = -10, ready for the next entry animation.
            item.CanvasGroup.transform.localPosition = new Vector3(-10, 0, 0);
        }
    }

    public void ClearEnemyItem() {
        this.DesDamageE.text = string.Empty;
        this.DesCureE.text = string.Empty;
        this.storeSkillEnemy.Clear();
        foreach (var item in this.ItemE) {
            if (!item.gameObject.activeSelf) { continue; }
            item.gameObject.SetActive(false);
            LeanTween.cancel(item.ImageType.gameObject);
            item.ImageType.transform.localScale = Vector3.one;
            DOTween.Kill(item.CanvasGroup, false);
            DOTween.Kill(item.CanvasGroup.transform, false);
            item.CanvasGroup.alpha = 0;
            item.CanvasGroup.transform.localPosition = new Vector3(-10, 0, 0);
        }
    }

    public void DoTestAni() {

        // Five placeholder entries; ItemP must hold at least five slots or the indexing below
        // throws.
        List<FightDataInfo> datas = new List<FightDataInfo> {
            new FightDataInfo{InfoColor= Color.white, InfoName = "empty"},
            new FightDataInfo{InfoColor= Color.white, InfoName = "empty"},
            new FightDataInfo{InfoColor= Color.white, InfoName = "empty"},
            new FightDataInfo{InfoColor= Color.white, InfoName = "empty"},
            new FightDataInfo{InfoColor= Color.white, InfoName = "empty"},
        };


        // index starts at -1 so the first increment selects slot 0.
        int index = -1;
        int offX = 30;
        int count = 0;
        foreach (FightDataInfo fightDataInfo in datas) {
            index += 1;
            UiSlot p = this.ItemP[index];
            p.CanvasGroup.alpha = 0;
            p.CanvasGroup.transform.localPosition = new Vector3(offX, 0, 0);
            p.DesCount.text = fightDataInfo.InfoName;


            string key = fightDataInfo.InfoName;
            Color32 color = fightDataInfo.InfoColor;
            p.DesCount.color = color;
            p.ImageFrame.color = color;

            // The entry name doubles as the sprite key passed to ResMgr.
            ResMgr.Intance.SetSprite(p.ImageType, key);

            p.gameObject.SetActive(true);
            p.ImageType.gameObject.SetActive(true);
            LeanTween.cancel(p.ImageType.gameObject);
            p.ImageType.gameObject.transform.localScale = Vector3.one;

            // A 0.05 s punch on each icon. Every completion calls ClearPlayerItem, so the first
            // one to finish hides all five slots.
            LeanTween.scale(p.ImageType.gameObject, Vector3.one, 0.05f)
               .setEase(LeanTween.punch)
               .setOnComplete(() => {
                   this.ClearPlayerItem();
               });
        }
    }
}
