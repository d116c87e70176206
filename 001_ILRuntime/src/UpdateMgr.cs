/*
 * Runs callbacks at fixed intervals for game objects, all from one LateUpdate. AddUpdate and
 * RemoveUpdate only queue changes in _added and _removed. LateUpdate applies those queues before
 * ticking, so the list it walks never changes while a callback runs. Entries whose object was
 * destroyed or whose action is null are dropped after the tick. Callbacks for inactive objects are
 * skipped but keep their schedule.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class UpdateMgr : MonoBehaviour
{
    #region 内部类 UpdateInternal

    private class UpdateInternal
    {
        /// <summary>
        /// 更新对象需要绑定的gameobject
        /// </summary>
        public GameObject GameObject;

        /// <summary>
        /// 对应对象需要更新回调
        /// </summary>
        public Action Action;

        /// <summary>
        /// 间隔时间
        /// </summary>
        public float Intervel;

        public float NextUpdateTime;
    }

    #endregion


    /// <summary>
    /// Live entries, ticked each LateUpdate. Only LateUpdate changes this list.
    /// </summary>
    private List<UpdateInternal> _updates = new List<UpdateInternal>();
    private List<UpdateInternal> _removed = new List<UpdateInternal>();
    private List<UpdateInternal> _added = new List<UpdateInternal>();

    public void AddUpdate(GameObject go, float intervelInSeconds, Action action)
    {
        var internalUpdate = new UpdateInternal()
        {
            GameObject = go,
            Action = action,
            Intervel = intervelInSeconds,
            NextUpdateTime = Time.time + intervelInSeconds
        };
        _added.Add(internalUpdate);
        if (go.activeInHierarchy)
        {
            // The first call runs at once when the object is active, and the next is due one
            // interval later. The entry starts ticking only after the next LateUpdate moves it in.
            action();
        }
    }

    public void RemoveUpdate(GameObject go, Action action)
    {
        // Searches only _updates, so an entry added since the last LateUpdate is not found.
        // Entries whose object was destroyed match as well. Delegate equality means the same
        // method on the same target.
        var toRemove = _updates.FindAll(
            r => r.GameObject == null
                 || r.GameObject == go && r.Action == action);
        _removed.AddRange(toRemove);
    }

    // Update is called once per frame
    private void LateUpdate()
    {
        var needrefresh = false;
        if (_added.Count > 0)
        {
            foreach (var internalUpdate in _added)
            {
                _updates.Add(internalUpdate);
            }

            _added.Clear();
        }

        if (_removed.Count > 0)
        {
            foreach (var internalUpdate in _removed)
            {
                if (_updates.Contains(internalUpdate))
                    _updates.Remove(internalUpdate);
            }

            _removed.Clear();
        }

        foreach (var update in _updates)
        {
            if (update.GameObject == null) //绑定的物体被销毁了，清除该项Update
            {
                needrefresh = true;
                continue;
            }

            if (update.Action == null)
            {
                needrefresh = true;
                continue;
            }

            if (update.NextUpdateTime > Time.time) continue;
            // Rescheduling from the current time, not from the missed due time, avoids catch-up
            // runs: with interval 1 and due 5.0, a frame at 5.3 sets the next run to 6.3.
            update.NextUpdateTime = Time.time + update.Intervel;
            //继续循环
            if (update.GameObject.activeInHierarchy)
            {
                // Inactive objects still advance their schedule, but their action is skipped.
                update.Action();
            }
        }

        if (needrefresh)
        {
            // Purged after the loop, because the foreach above cannot remove from the list it is
            // walking.
            _updates.RemoveAll((r) => r.GameObject == null || r.Action == null);
        }
    }
}
