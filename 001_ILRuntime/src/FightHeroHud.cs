/*
 * Health and status panel that trails a target transform. Update moves it to the target plus
 * Offset once the squared gap exceeds 0.001, about 0.03 units. Refresh labels counts above one,
 * and Clear hides buffs and makes the panel transparent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//Hud看板
public class FightHeroHud : MonoBehaviour {

    public Slider SliderHp;
    
    //显示当前一状态下共有多少个同类角色
    public Text DesCount;

    public Text DesHp;

    public Text DesDamage;

    public Image ImageColor;

    public Transform FollowTarget;
    public Vector3 Offset;

    public List<Image> BuffImages;

    public CanvasGroup CanvasGroup;

    //玩家面版颜面
    public List<Color> PlayerTextColors;
    //敌方
    public List<Color> EnemyTextColors;

    /// <summary>
    /// Counts of 0 or 1 leave the label blank; 3 shows "3".
    /// </summary>
    public void Refresh(int count) {
        DesCount.text = string.Empty;
        if (count > 1)
            DesCount.text = count + string.Empty;
    }
    
    public void Clear() {
        foreach (var item in BuffImages) {
            item.gameObject.SetActive(false);
        }
        CanvasGroup.alpha = 0;
    }

    private void Update() {
        if (FollowTarget == null) return;
        var pos = FollowTarget.position + Offset;
        if (Vector3.SqrMagnitude(pos - transform.position) > 0.001f) {
            transform.position = FollowTarget.position + Offset;
        }
    }
}
