/*
 * Keeps a lazily created single table mapping event names to handlers, so code can add, remove and
 * fire handlers by name through static methods. Each call goes through Instance, which builds the
 * table on first use; handlers for one name are combined into one multicast delegate, and
 * triggering runs them in the order they were added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// @Description:事件管理类
/// </summary>
public class EventManager
{
    private readonly Dictionary<string, UnityAction<MyEventInfo>> _eventDictionary;
    private static EventManager _instance;

    /// <summary>
    /// 构造函数
    /// </summary>
    private EventManager()
    {
        if (_eventDictionary == null)
        {
            _eventDictionary = new Dictionary<string, UnityAction<MyEventInfo>>();
        }
    }

    /// <summary>
    /// 获取event管理类实例
    /// </summary>
    public static EventManager Instance
    {
        get
        {
            return _instance ?? (_instance = new EventManager());
        }
    }

    /// <summary>
    /// 添加事件监听函数
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="fun">函数</param>
    public static void AddEvent(string eventName, UnityAction<MyEventInfo> fun)
    {
        if (Instance._eventDictionary.ContainsKey(eventName))
        {
            // Adding the same handler twice registers it twice, so it runs twice per trigger.
            Instance._eventDictionary[eventName] += fun;
        }
        else
        {
            Instance._eventDictionary[eventName] = fun;
        }
    }

    public static void RemoveListen(MonoBehaviour target)
    {

    }

    /// <summary>
    /// 移除事件监听函数
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="fun">函数</param>
    public static void RemoveEvent(string eventName, UnityAction<MyEventInfo> fun)
    {
        if (Instance._eventDictionary.ContainsKey(eventName))
        {
            // Removing the last handler leaves a null value under the key instead of deleting the
            // key.
            Instance._eventDictionary[eventName] -= fun;
        }
    }

    /// <summary>
    /// 触发事件
    /// </summary>
    /// <param name="eventName">事件名称</param>
    public static void TriggerEvent(string eventName, MyEventInfo info = null)
    {
        if (Instance._eventDictionary.ContainsKey(eventName))
        {
            UnityAction<MyEventInfo> handler = Instance._eventDictionary[eventName];
            // Skips the null left once every handler for this name has been removed.
            if (handler != null)
            {
                handler(info);
            }
        }
    }
}
