/*
 * Runs an enumerator inside a wrapper coroutine on this MonoBehaviour, optionally tied to a Unity
 * object so that it stops once that object is destroyed. Run starts the wrapper, which yields the
 * inner routine's current value, checks the binding, and then advances the inner routine until it
 * ends. A static counter numbers each wrapper for the messages logged when Log is set.
 */
using System.Collections;
using UnityEngine;

public class CoroutineMgr : MonoBehaviour
{
    public bool Log;
    void Start()
    {

    }

    public Coroutine Run(Object go, IEnumerator coroutine)
    {
        // If go is null at the call, goCantNull is true and the wrapper never stops for a missing
        // binding; otherwise a later destroyed object stops it.
        var goCantNull = go == null;
        var id = Runner(coroutine, go, goCantNull);
        var coroutineRunner = StartCoroutine(id);
        return coroutineRunner;
    }

    static int ID = 0;
    IEnumerator Runner(IEnumerator coroutine, Object go, bool goCantNull)
    {
        var id = ID++;
        var bindObjectName = go == null ? "无绑定物体" : go.name;
        if (Log)
        {
            Debug.Log($"CoroutineMgr : 协程({id})启动，绑定物体({bindObjectName})");
        }
        while (true)
        {
            // Unity waits on the current value before the wrapped routine advances, so the binding
            // is checked after that wait.
            yield return coroutine.Current;
            //绑定的对象为null时，协程停止
            if (go == null && !goCantNull)
            {
                if (Log)
                {
                    Debug.LogWarning($"CoroutineMgr : 协程({id})绑定物体({bindObjectName})被删除，停止运行");
                }
                yield break;
            }
            bool moveNext = coroutine.MoveNext();
            if (!moveNext)
            {
                if (Log)
                {
                    Debug.Log($"CoroutineMgr : 协程{id}正常结束");
                }
                yield break;
            }
        }
    }
}
