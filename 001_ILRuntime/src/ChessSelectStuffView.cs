using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Material picker for a chess piece upgrade.
/// </summary>
public class ChessSelectStuffView : View
{
    public static ChessSelectStuffView Instance;
    public BagMgr BagMgr;
    public GameObject BtnSelect;
    public GameObject BtnGo;
    public List<BagItem> ShowItems;
}
