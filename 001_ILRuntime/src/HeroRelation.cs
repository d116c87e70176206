using Spine.Unity;
using UnityEngine;

/// <summary>
/// Sits on a hero's prefab under Resources/HeroRelation and names its spine data.
/// </summary>
public class HeroRelation : MonoBehaviour
{
    public SkeletonDataAsset SkeletonDataAsset;
}
