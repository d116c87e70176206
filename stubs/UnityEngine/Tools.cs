// Stand-in for the Unity engine (a host program, not rebuilt): a click on a Dropdown opens its list
// ("Dropdown List", one toggle "Item i: text" an option); a click on an item chooses it and closes it.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Dropdown : IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable() || transform.Find("Dropdown List") != null) return;
            var list = new GameObject("Dropdown List");
            list.transform.SetParent(transform, false);
            for (var i = 0; i < options.Count; i++)
            {
                var index = i;
                var item = new GameObject("Item " + i + ": " + options[i].text, typeof(Toggle)).GetComponent<Toggle>();
                item.transform.SetParent(list.transform, false);
                item.isOn = i == value;
                item.onValueChanged.AddListener(on =>
                {
                    Destroy(list);
                    value = index;
                });
            }
        }
    }
}
