// Stand-in for the FoW unit component (a renderer, not rebuilt): each frame it clears the fog of
// the scene's FogOfWar within circleRadius world units of its object.
using UnityEngine;

namespace FoW
{
    public class FogOfWarUnit : MonoBehaviour
    {
        public float circleRadius = 2.5f;

        void Update()
        {
            if (FogOfWar.current != null && FogOfWar.current.enabled) FogOfWar.current.Unfog(transform.position, circleRadius);
        }
    }
}
