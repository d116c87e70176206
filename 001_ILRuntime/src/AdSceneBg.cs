using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The drawn layers of one adventure map, each with the parent its objects are put under.
/// </summary>
public class AdSceneBg : MonoBehaviour
{
    public Transform ParentGround;
    public Transform ParentEdge;
    public Transform ParentDecorate;
    public Transform ParentBuild;
    public Transform ParentProp;
    public Transform ParentMonster;
    public Transform ParentNpc;

    public List<GameObject> LayerGround;
    public List<GameObject> LayerEdge;
    public List<GameObject> LayerDecorate;
    public List<GameObject> LayerBuild;
    public List<GameObject> LayerProp;
    public List<AdventureMonster> LayerMonster;
    public List<AdventureMonster> LayerNpc;
}
