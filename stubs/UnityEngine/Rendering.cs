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

    public static partial class ImageConversion
    {
        /// <summary>Takes the image's size from a PNG header; there are no pixels to keep here.</summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            // Only a PNG header is read here, giving the width and height and no pixels, so JPG
            // data returns false; Unity's LoadImage decodes PNG or JPG pixels into the texture.
            if (data == null || data.Length < 24 || data[0] != 137 || data[1] != 80 || data[2] != 78 || data[3] != 71) return false;
            tex.width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            tex.height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    /// <summary>A blank placeholder: sprites are art this project lacks.</summary>
    public partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get { return texture == null ? new Rect(0, 0, 100, 100) : new Rect(0, 0, texture.width, texture.height); } }

        /// <summary>
        /// This stub ignores rect and pivot, so a sprite's rect is always the whole texture;
        /// Unity's Sprite.Create keeps the given rect and pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, name = texture?.name ?? "" };
        }
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public Color color { get; set; } = Color.white;

        public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }

        public float GetFloat(string propertyName) { return m_Floats.TryGetValue(propertyName, out var v) ? v : 0f; }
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
                    // With no enabled camera tagged MainCamera, this stub falls back to the first
                    // enabled camera; Unity's Camera.main gives null then.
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
            // This stub always maps orthographically and ignores the orthographic flag and the
            // camera's rotation, unlike Unity's projection.
            float unit = orthographicSize * 2f / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, p.z + c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z));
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
        public bool overrideSorting { get; set; }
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
        Vector3[] m_Positions = new Vector3[0];

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { System.Array.Resize(ref m_Positions, value); }
        }

        public void SetPositions(Vector3[] positions) { System.Array.Copy(positions, m_Positions, System.Math.Min(positions.Length, m_Positions.Length)); }
    }

    public sealed partial class TrailRenderer : Renderer
    {
        public void Clear() { }
    }

    public sealed partial class ParticleSystem : Component
    {
        public partial struct EmissionModule
        {
            internal ParticleSystem m_System;

            public bool enabled
            {
                get { return m_System.m_EmissionEnabled; }
                set { m_System.m_EmissionEnabled = value; }
            }
        }

        public partial struct MinMaxGradient
        {
            public Color color;

            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient { color = color }; }
        }

        public partial struct MainModule
        {
            internal ParticleSystem m_System;

            public MinMaxGradient startColor
            {
                get { return m_System.m_StartColor; }
                set { m_System.m_StartColor = value; }
            }
        }

        internal bool m_EmissionEnabled = true;
        internal MinMaxGradient m_StartColor = Color.white;

        public bool isPlaying { get; private set; }

        public EmissionModule emission { get { return new EmissionModule { m_System = this }; } }

        public MainModule main { get { return new MainModule { m_System = this }; } }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            isPlaying = true;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>(true)) child.isPlaying = true;
        }

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            isPlaying = false;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>(true)) child.isPlaying = false;
        }
    }

    /// <summary>No animation plays here: a trigger is kept until the next one replaces it.</summary>
    public sealed partial class Animator : Behaviour
    {
        public string LastTrigger { get; private set; }

        public void SetTrigger(string name) { LastTrigger = name; }
    }

    public static partial class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            var world = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint);
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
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
