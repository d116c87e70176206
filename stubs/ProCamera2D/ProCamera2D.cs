// Stand-in for ProCamera2D (a camera controller, not rebuilt): the components keep their settings
// and switch on and off; the camera is not moved.
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2D : MonoBehaviour
    {
    }

    /// <summary>The world-space edges the camera keeps within.</summary>
    public class ProCamera2DNumericBoundaries : MonoBehaviour
    {
        public float TopBoundary;
        public float BottomBoundary;
        public float LeftBoundary;
        public float RightBoundary;
    }
}
