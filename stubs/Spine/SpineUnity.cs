// Stand-in for spine-unity 3.7 (a renderer, not rebuilt): the skeleton components build a skeleton
// and an animation state from their data asset and move the state on each frame, scaled by
// timeScale; nothing is drawn. A component without a data asset gets a blank skeleton.
using System;
using UnityEngine;

namespace Spine.Unity
{
    /// <summary>A skeleton file as an asset; there is no file here, so its data is blank (see Spine.cs).</summary>
    public class SkeletonDataAsset : UnityEngine.Object
    {
        SkeletonData m_Data;

        internal SkeletonData Data { get { return m_Data ?? (m_Data = new SkeletonData()); } }

        internal static SkeletonData DataOf(SkeletonDataAsset asset) { return asset != null ? asset.Data : new SkeletonData(); }
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        [NonSerialized] public Skeleton skeleton;
        // A copy made by Instantiate still points at the original's skeleton until it builds its own.
        [NonSerialized] SkeletonRenderer m_BuiltBy;

        public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }

        public Skeleton Skeleton
        {
            get
            {
                Initialize(false);
                return skeleton;
            }
        }

        /// <summary>Builds the skeleton from the data asset, unless it is built and overwrite is false.</summary>
        public virtual void Initialize(bool overwrite)
        {
            if (!overwrite && skeleton != null && m_BuiltBy == this) return;
            m_BuiltBy = this;
            skeleton = new Skeleton(SkeletonDataAsset.DataOf(skeletonDataAsset));
        }

        protected virtual void Awake() { Initialize(false); }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public float timeScale = 1f;
        [NonSerialized] AnimationState m_State;
        [NonSerialized] Skeleton m_StateOf;

        public AnimationState state
        {
            get
            {
                Initialize(false);
                return m_State;
            }
        }

        public AnimationState AnimationState { get { return state; } }

        /// <summary>The animation playing on track 0, or null.</summary>
        public string AnimationName
        {
            get
            {
                var tracks = state.Tracks;
                return tracks.Count > 0 ? tracks.Items[0]?.Animation.Name : null;
            }
        }

        public override void Initialize(bool overwrite)
        {
            base.Initialize(overwrite);
            if (m_StateOf == skeleton) return;
            m_StateOf = skeleton;
            m_State = new AnimationState(skeleton.Data);
        }

        void Update() { state.Update(Time.deltaTime * timeScale); }
    }

    /// <summary>A skeleton drawn as a UI graphic.</summary>
    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public float timeScale = 1f;
        [NonSerialized] AnimationState m_State;
        [NonSerialized] SkeletonGraphic m_BuiltBy;

        public AnimationState AnimationState
        {
            get
            {
                Initialize(false);
                return m_State;
            }
        }

        /// <summary>Builds the animation state from the data asset, unless it is built and overwrite is false.</summary>
        public void Initialize(bool overwrite)
        {
            if (!overwrite && m_State != null && m_BuiltBy == this) return;
            m_BuiltBy = this;
            m_State = new AnimationState(SkeletonDataAsset.DataOf(skeletonDataAsset));
        }

        protected virtual void Awake() { Initialize(false); }

        void Update() { AnimationState.Update(Time.deltaTime * timeScale); }
    }

    public static class SkeletonExtensions
    {
        public static void SetColor(this Skeleton skeleton, Color color)
        {
            skeleton.R = color.r;
            skeleton.G = color.g;
            skeleton.B = color.b;
            skeleton.A = color.a;
        }
    }

    /// <summary>Marks a string field as naming an animation of the skeleton (an editor hint).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SpineAnimation : Attribute
    {
    }
}
