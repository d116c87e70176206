/*
 * Holds the battle screen's scene references, from the skill tips and hero card to day/night,
 * phase and speed markers. It also offers GoGrid, an editor context-menu command that names and
 * labels the Blanks grid cells by their position.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FightView : View {
    public static FightView Instance;

    public FightSkillTipsView FightSkillTipsView;

    public FightHeroInfo HeroInfo;
    public GameObject BtnSetting;

    public GameObject BtnAutoFight;
    public GameObject ObjAutoFightOn;

    public GameObject BtnRoundEnd;
    public GameObject ObjSun;
    public GameObject ObjMoon;
    public CanvasGroup RoleSliderCanvasGroup;
    public Slider SliderMp;

    public GameObject ObjDayAndNightPanel;
    public GameObject ObjDayAndNightRayCast;
    public List<Transform> DayNightPosObjs;

    public CanvasGroup AniEndRound;

    public GameObject ObjPhasePlayer;
    public GameObject ObjPhaseEnemy;

    public GameObject ObjPhaseWordPlayer;
    public GameObject ObjPhaseWordEnemy;

    public Text DesSpdVs;

    public List<FightUiBlank> Blanks;

    public List<GameObject> BtnTest;

    public bool IsShowDetail;

    void OnEnable() {
    }

    [ContextMenu("Grid")]
    public void GoGrid() {

        for (int t = 0; t < Blanks.Count; t++) {
            int index = t;
            FightUiBlank blank = this.Blanks[t];
            // Cells are laid out five per row. For example, index 7 gives x = 2 and y = 1, so that
            // cell is named and labelled "2x1".
            int x = index % 5;
            int y = index / 5;
            blank.PosXy = new Vector2(x, y);
            blank.name = x + "x" + y;
            // Each cell needs a child at index 0 carrying a TextMeshProUGUI; otherwise this line
            // fails for that cell.
            TMPro.TextMeshProUGUI textMesh = blank.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>();
            textMesh.text = x + "x" + y;
        }
    }
}
