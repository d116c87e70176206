/*
 * Shows the sprite in AdventureEditorHelper.ShowTexture with its texture name, refreshed by that
 * property's setter and once on Start; with no sprite, the image goes fully transparent and the
 * name is blank.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdventureEditorLeftPanel : MonoBehaviour
{
    public static AdventureEditorLeftPanel Instance;
    public Image CurItem;
    public Text Name;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        ChangeCurItem();
    }

    public void ChangeCurItem()
    {
        var sprite = AdventureEditorHelper.Instance.ShowTexture;
        CurItem.sprite = sprite;
        var alpha = sprite == null ? 0 : 1;
        var color = CurItem.color;
        color.a = alpha;
        CurItem.color = color;
        Name.text = sprite == null ? string.Empty : sprite.texture.name;
    }
}
