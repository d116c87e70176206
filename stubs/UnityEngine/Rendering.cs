// Stand-in for the Unity engine's renderer side (a renderer, not rebuilt): sprites, textures,
// cameras, canvases and renderers keep the state the project sets and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    /// <summary>A blank placeholder: sprites are art this project lacks.</summary>
    public partial class Sprite : Object
    {
    }

    public partial class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public partial class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (var c in FindObjectsOfType<Camera>())
                {
                    if (!c.enabled) continue;
                    if (c.CompareTag("MainCamera")) return c;
                    if (first == null) first = c;
                }
                return first;
            }
        }

        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; } = true;
        public Color backgroundColor { get; set; }

        /// <summary>An orthographic view centred on the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = orthographicSize * 2f / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, p.z + c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float unit = orthographicSize * 2f / Screen.height;
            var c = transform.position;
            return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z - c.z);
        }
    }

    public partial class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public partial class Renderer : Component
    {
        bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public Material material { get; set; } = new Material();
        public int sortingOrder { get; set; }
    }

    public sealed partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public sealed partial class LineRenderer : Renderer
    {
    }

    public sealed partial class TrailRenderer : Renderer
    {
    }

    public sealed partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public sealed partial class Animator : Behaviour
    {
    }

    [Serializable]
    public partial class AnimationCurve
    {
    }

    public partial class Collider2D : Behaviour
    {
    }

    public sealed partial class BoxCollider2D : Collider2D
    {
    }
}

namespace UnityEngine.U2D
{
    /// <summary>A blank placeholder: atlases are art this project lacks.</summary>
    public partial class SpriteAtlas : Object
    {
    }
}
