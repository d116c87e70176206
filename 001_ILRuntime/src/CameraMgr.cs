using UnityEngine;

/// <summary>
/// Switches which camera is the main camera: the fight and town camera or the adventure map one.
/// </summary>
public class CameraMgr : MonoBehaviour
{
    public static CameraMgr Instance;
    public Camera MainCamera;
    public Camera AdventureCamera;

    void Awake()
    {
        Instance = this;
    }

    public void MakeAdventureCameraToMainCamera()
    {
        MainCamera.tag = "Untagged";
        AdventureCamera.tag = "MainCamera";
    }

    public void MakeMainCameraToMainCamera()
    {
        AdventureCamera.tag = "Untagged";
        MainCamera.tag = "MainCamera";
    }
}
