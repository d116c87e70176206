using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map editor's list of things to place: one button per ground and per item; a click makes it
/// the texture the editor paints or places.
/// </summary>
public class AdventureEditorRightPanel : MonoBehaviour
{
    public static AdventureEditorRightPanel Instance;
    /// <summary>
    /// The button template, inside the list; its child "Image" shows the texture.
    /// </summary>
    public Button StaffBtn;

    private List<GameObject> _staffBtns = new List<GameObject>();

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        var helper = AdventureEditorHelper.Instance;
        foreach (var item in helper.GroundItems)
        {
            AddStaffBtn(item.Texture, AdventureType.Ground);
        }
        foreach (var item in helper.ItemList)
        {
            AddStaffBtn(item.Texture, item.AdventureType);
        }
    }

    /// <summary>
    /// Unmarks every button.
    /// </summary>
    public void ResetState()
    {
        foreach (var item in _staffBtns)
        {
            item.GetComponent<Image>().color = Color.white;
        }
    }

    private void AddStaffBtn(Texture texture, AdventureType type)
    {
        var obj = Instantiate(StaffBtn.gameObject);
        obj.SetActive(true);
        obj.transform.SetParent(StaffBtn.transform.parent);
        obj.transform.localScale = Vector3.one;
        _staffBtns.Add(obj);
        var sprite = Sprite.Create(texture as Texture2D, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        obj.transform.Find("Image").GetComponent<Image>().sprite = sprite;
        obj.GetComponent<Button>().onClick.AddListener(() =>
        {
            ResetState();
            obj.GetComponent<Image>().color = Color.gray;
            var helper = AdventureEditorHelper.Instance;
            helper.Texture = texture;
            helper.CurType = type;
            helper.ShowTexture = sprite;
        });
    }
}
