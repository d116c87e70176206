/*
 * Music and sound on/off indicator objects, with their two toggle buttons.
 */
using UnityEngine;
public class SettingSubView : MonoBehaviour
{
    public GameObject ObjMusicOn;
    public GameObject ObjMusicOff;
    public GameObject ObjSfOn;
    public GameObject ObjSfOff;
    public GameObject BtnMusic;
    public GameObject BtnSf;
}
