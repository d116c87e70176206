/*
 * Holds how one item is shown and turns it, with a count, into the ItemInfo the UI uses. The frame
 * icon name is resolved through UIConst, and counts below 2 show no number.
 */
using UnityEngine;

namespace HotFix_Project.Const
{
    using Game.Model;

    public class ItemDisplayInfo
    {
        public string Key;
        public string DisplayName;
        public string Icon;
        public string Icon2;
        public string CountFormat;
        public string FrameIcon = "default";

        public ItemDisplayInfo()
        {
            CountFormat = "{0}";
        }
        public ItemInfo ToItemInfo(int delta)
        {
            var ii = new ItemInfo();
            ii.DisplayCount = delta.ToString();
            ii.DisplayName = DisplayName;
            ii.IconName = Icon;
            ii.FrameIcon = UIConst.GetFrameIcon(FrameIcon);
            // A delta of 1, 0 or a negative value leaves DisplayCount empty, so a single item
            // shows no number; a delta of 5 shows "5".
            if (delta < 2)
            {
                ii.DisplayCount = "";
            }

            return ii;
        }

    }
}
