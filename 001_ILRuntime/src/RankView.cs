/*
 * Public fields that RankView_Binding exposes to interpreted code; the static Instance is not
 * bound there.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class RankView : View {
    public static RankView Instance;

    public List<RankItem> Items;
    public Text DesTip0;
    public Text DesTip1;
    public Text DesTip2;

    public Text DesRewardTip0;
    public Text DesRewardTip1;
    public RankItem RankItemSelf;
}
