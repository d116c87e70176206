using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of scene objects, one per prefab in Prefabs, named after the prefab.
/// </summary>
public class PoolManager : MonoBehaviour
{
    public static PoolManager Instance;
    public List<GameObject> Prefabs;

    private readonly Dictionary<string, Stack<GameObject>> _free = new Dictionary<string, Stack<GameObject>>();
    private readonly Dictionary<GameObject, string> _spawned = new Dictionary<GameObject, string>();

    void Awake()
    {
        Instance = this;
    }

    public bool ContainsPool(string name)
    {
        return Prefabs.Exists(p => p != null && p.name == name);
    }

    /// <summary>
    /// Reuses an object given back to the pool, or makes a new one from the prefab; it comes active.
    /// </summary>
    public GameObject Spawn(string name)
    {
        GameObject go;
        if (_free.TryGetValue(name, out var free) && free.Count > 0)
        {
            go = free.Pop();
        }
        else
        {
            go = Instantiate(Prefabs.Find(p => p != null && p.name == name), transform);
            go.name = name;
        }
        _spawned[go] = name;
        go.SetActive(true);
        return go;
    }

    /// <summary>
    /// Hides the object and keeps it for the next Spawn of its pool; an object the pool did not make
    /// is only hidden, and null is ignored.
    /// </summary>
    public void UnSpawn(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        go.SetActive(false);
        if (!_spawned.Remove(go, out var name))
        {
            return;
        }
        go.transform.SetParent(transform);
        if (!_free.TryGetValue(name, out var free))
        {
            free = new Stack<GameObject>();
            _free[name] = free;
        }
        free.Push(go);
    }
}
