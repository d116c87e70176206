/*
 * Holds the list of email entries shown in the settings email panel.
 */
using System.Collections.Generic;
using UnityEngine;
public class SettingEmail :MonoBehaviour
{
    public List<EmailItem> EmailItems;  
}
