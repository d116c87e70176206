using UnityEngine;

/// <summary>
/// One cell of the formation grid; a released MyDragUi lands on the nearest one.
/// </summary>
public class MyDropUi : MonoBehaviour
{
}
