/*
 * Info panel references: an info text and a list of toggles.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SettingInfo: MonoBehaviour
{
    public Text DesInfo;
    public List<Toggle> Toggles;
}
