/*
 * Binds view lists to data lists by index and wires input handlers through EventTriggerListener.
 * In the refresh helpers, a view whose index has data is activated and passed to the callback, and
 * the rest are hidden. The click and press helpers bind each object's handler, which replaces any
 * earlier one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HotFix_Project
{
    public static class ViewHelper
    {
        /// <summary>
        /// Example: 5 items and 3 data entries show and refresh items 0–2 and hide items 3 and 4,
        /// unless setDisable is false, which leaves them unchanged. With null datas, every item
        /// takes the else branch. An empty items list logs an error and returns.
        /// </summary>
        public static void RefreshList<TView, TData>(this List<TView> items, List<TData> datas, Action<TView, TData> onRefresh,bool setDisable=true) where TView : MonoBehaviour
        {
            if (items.Count == 0)
            {
                Debug.LogError("ViewHelper.RefreshList 出现了传入Viewitems==0的情况");
                return;
            }
            for (var i = 0; i < items.Count; i++)
            {
                var view = items[i];
                if (datas?.Count > i)
                {
                    var data = datas[i];
                    view.gameObject.SetActiveWhenNeeded(true);
                    onRefresh(view, data);
                }
                else
                {
                    if(setDisable)
                        view.gameObject.SetActiveWhenNeeded(false);
                }
            }
        }
        /// <summary>
        /// This overload is not an extension method. A view is shown only when both lists have its
        /// index. Example: 3 main and 2 second entries refresh views 0 and 1, then log a warning
        /// and hide view 2. mainDatas may be null, but secondDatas is read without a null check.
        /// </summary>
        public static void RefreshList<TView, TData,TData2>(List<TView> items, List<TData> mainDatas,List<TData2> secondDatas, Action<TView, TData, TData2> onRefresh) where TView : MonoBehaviour
        {
            for (var i = 0; i < items.Count; i++)
            {
                var view = items[i];
                if (mainDatas?.Count > i)
                {
                    var data = mainDatas[i];
                    if (secondDatas.Count > i)
                    {
                        var data2 = secondDatas[i];
                        view.gameObject.SetActiveWhenNeeded(true);
                        onRefresh(view, data, data2);
                    }
                    else
                    {
                        Debug.LogWarning($"数据1包含index{i},但数据2不包含index{i}");
                        view.gameObject.SetActiveWhenNeeded(false);
                    }
                }
                else
                {
                    view.gameObject.SetActiveWhenNeeded(false);
                }
            }
        }

        public static void AddClicks(this List<GameObject> btns, Action<GameObject> onClick)
        {
            for (int i = 0; i < btns.Count; i++)
            {
                var btn = btns[i];
                // The handler receives the captured button rather than the argument passed by the
                // listener.
                EventTriggerListener.Get(btn).onClick = go => { onClick(btn); };
            }
        }

        public static void AddClicks(this List<GameObject> btns, Action<int> onClick)
        {
            for (int i = 0; i < btns.Count; i++)
            {
                var btn = btns[i];
                // The loop variable of a C# for statement is shared across iterations, so copying
                // it keeps each closure's own index. Example: the third button reports 2.
                var index = i;
                EventTriggerListener.Get(btn).onClick = go => { onClick(index); };
            }
        }

        /// <summary>
        /// onDown is called with true when the pointer goes down and with false when it goes up,
        /// together with the index and the object.
        /// </summary>
        public static void AddPress(List<GameObject> gos, Action<int, GameObject, bool> onDown)
        {
            for (var i = 0; i < gos.Count; i++)
            {
                var go = gos[i];
                var index = i;
                EventTriggerListener.Get(go).onDown = o => { onDown(index, go, true); };
                EventTriggerListener.Get(go).onUp = o => { onDown(index, go, false); };
            }
        }
    }
}
