/*
 * One treasure chest: open and closed state objects, a count text and its Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskTreasureItem : MonoBehaviour
{
    public GameObject ObjOpen;
    public GameObject ObjClose;
    public Text DesCount;
    public Animator Animator;
}
