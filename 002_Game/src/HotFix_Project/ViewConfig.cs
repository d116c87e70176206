/*
 * Holds two shared colors: a dark gray CloseColor and a white OpenColor.
 */
using UnityEngine;

namespace HotFix_Project
{
    public class ViewConfig
    {
        public static Color CloseColor = new Color32(73,73, 73, 255);
        public static Color OpenColor = Color.white;

    }
}
