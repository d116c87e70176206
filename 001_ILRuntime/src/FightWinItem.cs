/*
 * One hero row on the battle result screen. Clear resets its id, level, labels, level-up marker,
 * icon and progress bar so the row can show another hero.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightWinItem : MonoBehaviour {
    public string HeroId;
    public int HeroLv;
    public Text DesLv;
    public Text DesDie;
    public Text DesTip;
    public Image ImageIcon;
    public Slider Slider;
    public GameObject ObjLuvp;
    public ParticleSystem FxLvup;

    public void Clear() {
        this.HeroId = string.Empty;
        this.HeroLv = 0;
        this.DesTip.text = string.Empty;
        this.DesLv.text = string.Empty;
        this.DesDie.text = string.Empty;
        // The tip label is hidden as well as emptied.
        this.DesTip.gameObject.SetActive(false);
        this.ObjLuvp.SetActive(false);
        ResMgr.Intance.SetEmpty(this.ImageIcon);
        this.Slider.value = 0;
    }
}
