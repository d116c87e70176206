// Stand-in for the TFTRadarChart control of UnityEngine.UI.Extensions (a renderer, not rebuilt):
// a UI graphic holding one value from 0 to 1 per axis; nothing is drawn.
namespace UnityEngine.UI.Extensions
{
    public class TFTRadarChart : MaskableGraphic
    {
        /// <summary>One value per axis: attack, life, move, assist, magic.</summary>
        public float[] values = new float[5];
    }
}
