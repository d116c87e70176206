// Stand-in for the Unity engine's event system (input, not rebuilt): the pointer handler
// interfaces and EventTrigger. The touch-screen stand-in sends a click to the first object up
// the hierarchy that handles it, as Unity's ExecuteEvents does; a handler's exception is logged
// and the game goes on.
using System;

namespace UnityEngine.EventSystems
{
    public partial class BaseEventData
    {
    }

    public partial class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
        public GameObject pointerPress { get; set; }
        public int clickCount { get; set; } = 1;
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }

    public partial class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public partial class EventTrigger : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
    }

    public static class ExecuteEvents
    {
        /// <summary>Runs the handler on the first object from target up to the root that has one;
        /// returns that object, or null.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject target, PointerEventData data, Action<T, PointerEventData> functor) where T : IEventSystemHandler
        {
            for (var t = target?.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.GetComponents<T>();
                bool any = false;
                foreach (var h in handlers)
                {
                    if (h is Behaviour b && !b.isActiveAndEnabled) continue;
                    any = true;
                    try { functor(h, data); }
                    catch (Exception e) { Debug.LogException(e); }
                }
                if (any) return t.gameObject;
            }
            return null;
        }
    }
}
