using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads sprites by name from Resources/Sprites and asset bundles from the download folder.
/// </summary>
public class ResMgr : MonoBehaviour
{
    public static ResMgr Intance;

    /// <summary>
    /// Sprites already loaded, by name, so a name always gives the same sprite.
    /// </summary>
    private readonly Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

    void Awake()
    {
        Intance = this;
    }

    /// <summary>
    /// Coroutine; calls onLoaded with the bundle, or onFailed when the file cannot be loaded.
    /// </summary>
    public static IEnumerator LoadAssetBundle(string name, Action<AssetBundle> onLoaded, Action onFailed)
    {
        var bundle = AssetBundle.LoadFromFile(Game.NetworkConfig.Assetbundle_LoadFromFileAsync_Path(name));
        if (bundle == null)
        {
            onFailed?.Invoke();
            yield break;
        }
        onLoaded?.Invoke(bundle);
    }

    /// <summary>
    /// An empty name has no sprite.
    /// </summary>
    public bool HaveSprite(string name)
    {
        return GetSprite(name) != null;
    }

    public void SetSprite(Image image, string fileName)
    {
        image.sprite = GetSprite(fileName);
    }

    /// <summary>
    /// callback gets whether the sprite was found; a missing one leaves the image as it was.
    /// </summary>
    public void SetSprite(Image image, string fileName, Action<bool> callback)
    {
        var sprite = GetSprite(fileName);
        if (sprite != null)
        {
            image.sprite = sprite;
        }
        callback?.Invoke(sprite != null);
    }

    public void SetSprite(SpriteRenderer sp, string name)
    {
        sp.sprite = GetSprite(name);
    }

    /// <summary>
    /// Shows the blank sprite "empty", whose name callers test for.
    /// </summary>
    public void SetEmpty(Image image)
    {
        image.sprite = GetSprite("empty");
    }

    private Sprite GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        if (!_sprites.TryGetValue(name, out var sprite) || sprite == null)
        {
            sprite = Resources.Load<Sprite>("Sprites/" + name);
            _sprites[name] = sprite;
        }
        return sprite;
    }
}
