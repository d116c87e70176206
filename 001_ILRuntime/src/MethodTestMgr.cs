/*
 * Exposes the most recently awakened MethodTestMgr through static Instance.
 */
using UnityEngine;

public class MethodTestMgr : MonoBehaviour
{
    public static MethodTestMgr Instance;

    public void Awake()
    {
        Instance = this;
    }
}
