using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named notifications. Each observer object registers callbacks under a key; an observer that has
/// been destroyed is dropped when the key is next posted.
/// </summary>
public class NotificationCentre : MonoBehaviour
{
    private class Observer
    {
        public UnityEngine.Object Target;
        public Action Action;
        public Action<Notification> ActionWithData;
    }

    private readonly Dictionary<string, List<Observer>> _observers = new Dictionary<string, List<Observer>>();

    public void AddObserver(UnityEngine.Object observer, string key, Action action)
    {
        Add(key, new Observer { Target = observer, Action = action });
    }

    public void AddObserver(UnityEngine.Object observer, string key, Action<Notification> action)
    {
        Add(key, new Observer { Target = observer, ActionWithData = action });
    }

    private void Add(string key, Observer observer)
    {
        if (!_observers.TryGetValue(key, out var list))
        {
            list = new List<Observer>();
            _observers[key] = list;
        }
        list.Add(observer);
    }

    /// <summary>
    /// Calls every live observer of the key in the order they were added.
    /// </summary>
    public void PostNotification(Component sender, string key, Hashtable data = null)
    {
        if (!_observers.TryGetValue(key, out var list))
        {
            return;
        }
        list.RemoveAll(o => o.Target == null);
        var notification = new Notification(sender, key, data);
        foreach (var observer in list.ToArray())
        {
            if (observer.Target == null)
            {
                continue;
            }
            if (observer.Action != null)
            {
                observer.Action();
            }
            else
            {
                observer.ActionWithData(notification);
            }
        }
    }
}
