using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Formation editor: one drag item per team hero over the drop cells of the 5-wide seat grid.
/// </summary>
public class EditorTeamPositionView : View
{
    public static EditorTeamPositionView Instance;
    public List<MyDragUi> DragItems;
    public List<MyDropUi> DropItems;
    public GameObject BtnStore;
}
