/*
 * Views implement refresh, open and close, and close receives a Unity GameObject.
 */
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public interface IViewBase
    {
        void Refresh();
        void Open();
        void Close(GameObject go);
    }
}
