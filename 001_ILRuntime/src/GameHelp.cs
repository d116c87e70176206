using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers for lists, dictionaries, strings and icons.
/// </summary>
public static class GameHelp
{
    /// <summary>
    /// One random item, or the default value when the list is empty.
    /// </summary>
    public static T Random<T>(this List<T> list)
    {
        if (list.Count == 0)
        {
            return default(T);
        }
        return list[UnityEngine.Random.Range(0, list.Count)];
    }

    /// <summary>
    /// count random items; without repeat each item comes at most once, so fewer come back when
    /// the list is shorter than count.
    /// </summary>
    public static List<T> RandomCount<T>(this List<T> list, int count, bool repeat)
    {
        var result = new List<T>();
        var pool = new List<T>(list);
        while (result.Count < count && pool.Count > 0)
        {
            var index = UnityEngine.Random.Range(0, pool.Count);
            result.Add(pool[index]);
            if (!repeat)
            {
                pool.RemoveAt(index);
            }
        }
        return result;
    }

    /// <summary>
    /// Sets the value, replacing any value already under the key.
    /// </summary>
    public static void TryAddOrUpdateValue<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, TValue value)
    {
        dic[key] = value;
    }

    /// <summary>
    /// Adds value to the number already under the key, or starts the key at value.
    /// </summary>
    public static void TryAddOrUpdateValue<TKey>(this Dictionary<TKey, int> dic, TKey key, int value)
    {
        dic.TryGetValue(key, out var old);
        dic[key] = old + value;
    }

    public static bool StrIsInt(string str)
    {
        return int.TryParse(str, out _);
    }

    /// <summary>
    /// The entries of a description, which are separated by semicolons (ASCII or full width) or
    /// line breaks.
    /// </summary>
    public static List<string> GetStringSplit(string str)
    {
        return str.Split(new[] { ";", "；", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries).ToList();
    }

    /// <summary>
    /// Sizes the image to its sprite, scaled so the longer side is size.
    /// </summary>
    public static void FormatSize(Image image, float size)
    {
        image.SetNativeSize();
        var rect = (RectTransform)image.transform;
        var longer = Mathf.Max(rect.sizeDelta.x, rect.sizeDelta.y);
        if (longer > 0f)
        {
            rect.sizeDelta *= size / longer;
        }
    }
}
