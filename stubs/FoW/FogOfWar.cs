// Stand-in for the FoW fog-of-war component (a renderer, not rebuilt): the fog is a square grid of
// one byte per world unit (255 fogged, 0 clear) centred on the map, which IsInFog reads and
// fogValues saves and restores; nothing is drawn. A FogOfWarUnit that a scene places clears the
// fog around itself.
using UnityEngine;

namespace FoW
{
    public class FogOfWar : MonoBehaviour
    {
        /// <summary>The fog of the scene: the last one woken.</summary>
        public static FogOfWar current;

        /// <summary>Side of the fogged square, in world units (one cell each); Reinitialize applies it.</summary>
        public int mapSize = 128;

        Vector2 m_Centre;
        int m_Size;
        byte[] m_Values;

        void Awake()
        {
            current = this;
            if (m_Values == null) Reinitialize(Vector3.zero);
        }

        void OnDestroy()
        {
            if (current == this) current = null;
        }

        /// <summary>Fogs a new grid of mapSize cells a side, centred on the point.</summary>
        public void Reinitialize(Vector3 centre)
        {
            m_Centre = centre;
            m_Size = mapSize;
            m_Values = new byte[m_Size * m_Size];
            for (int i = 0; i < m_Values.Length; i++) m_Values[i] = 255;
        }

        /// <summary>The grid, row by row from the bottom left; a grid of another size is ignored.</summary>
        public byte[] fogValues
        {
            get { return (byte[])m_Values.Clone(); }
            set
            {
                if (value == null || value.Length != m_Values.Length)
                {
                    Debug.LogWarning("FogOfWar: fog values of the wrong size are ignored");
                    return;
                }
                m_Values = (byte[])value.Clone();
            }
        }

        /// <summary>Clears the cells whose centres lie within radius of the point.</summary>
        internal void Unfog(Vector3 position, float radius)
        {
            float left = m_Centre.x - m_Size * 0.5f, bottom = m_Centre.y - m_Size * 0.5f;
            for (int y = 0; y < m_Size; y++)
                for (int x = 0; x < m_Size; x++)
                    if (new Vector2(left + x + 0.5f - position.x, bottom + y + 0.5f - position.y).magnitude <= radius)
                        m_Values[y * m_Size + x] = 0;
        }

        /// <summary>Whether the fog at the point is thicker than minFog (0 clear to 1 fogged);
        /// outside the map counts as fog.</summary>
        public bool IsInFog(Vector3 position, float minFog)
        {
            int x = Mathf.FloorToInt(position.x - m_Centre.x + m_Size * 0.5f);
            int y = Mathf.FloorToInt(position.y - m_Centre.y + m_Size * 0.5f);
            if (x < 0 || y < 0 || x >= m_Size || y >= m_Size) return true;
            return m_Values[y * m_Size + x] > minFog * 255f;
        }
    }
}
