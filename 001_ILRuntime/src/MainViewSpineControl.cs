/*
 * Swaps which Spine skeleton a SkeletonGraphic shows, chosen by index, then plays appear once and
 * loops idle.
 */
using Spine.Unity;
using UnityEngine;

public class MainViewSpineControl : MonoBehaviour
{
    public SkeletonGraphic Graphic;
    public int CurIndex;
    public SkeletonDataAsset DataAssetLuoMa;
    public SkeletonDataAsset DataAssetGuanQia;
    public SkeletonDataAsset DataAssetJvQing;

    public void GoAni(int index)
    {
        // Calling with the current index does nothing; because CurIndex starts at 0 unless set in
        // the inspector, a first GoAni(0) does nothing.
        if (CurIndex == index)
        {
            return; 
        }
        CurIndex = index;

        switch (CurIndex)  
        {
            case 0:
                Graphic.skeletonDataAsset = DataAssetGuanQia;
                break;
            case 1:
                Graphic.skeletonDataAsset = DataAssetJvQing;
                break;
            // Indexes 2 and 3 use the same asset; any other index keeps the current asset but
            // still reinitialises the graphic and replays the animations.
            case 2:
                Graphic.skeletonDataAsset = DataAssetLuoMa;
                break;
            case 3:
                Graphic.skeletonDataAsset = DataAssetLuoMa;
                break;
        }

        Graphic.Initialize(true);
        Graphic.AnimationState.SetAnimation(0, "appear", false);
        Graphic.AnimationState.AddAnimation(0, "idle", true, 0);
    }
}
