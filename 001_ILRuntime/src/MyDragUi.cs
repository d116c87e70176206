using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A hero of the formation editor. Pressed, it follows the pointer; released, it lands on the
/// nearest drop cell and trades places with a hero already there.
/// </summary>
public class MyDragUi : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Seat (x, y) on the 5-wide grid; drop cell i is seat (i % 5, i / 5).
    /// </summary>
    public Vector2 CurPosition;
    public Image Icon;
    private bool dragging;
    private Vector3 startPos;

    public void OnPointerDown(PointerEventData eventData)
    {
        dragging = true;
        startPos = transform.position;
    }

    private void Update()
    {
        if (!dragging) return;
        if (Input.GetMouseButton(0))
        {
            transform.position = Input.mousePosition;
            return;
        }
        dragging = false;
        Drop();
    }

    private void Drop()
    {
        var view = EditorTeamPositionView.Instance;
        var index = 0;
        var best = float.MaxValue;
        for (int i = 0; i < view.DropItems.Count; i++)
        {
            var distance = Vector3.Distance(view.DropItems[i].transform.position, transform.position);
            if (distance < best)
            {
                best = distance;
                index = i;
            }
        }
        var seat = new Vector2(index % 5, index / 5);
        var other = view.DragItems.Find(p => p != this && p.gameObject.activeSelf && p.CurPosition == seat);
        if (other != null)
        {
            other.CurPosition = CurPosition;
            other.transform.position = startPos;
        }
        CurPosition = seat;
        transform.position = view.DropItems[index].transform.position;
    }
}
