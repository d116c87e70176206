// Stand-in for the Spine runtime (a renderer, not rebuilt): a skeleton keeps its colour, flip and
// attachments, and an animation state plays named animations on tracks in game time, raising
// Complete and Event. There is no skeleton art here, so a skeleton has every animation asked for,
// each lasting Animation.DefaultDuration seconds with one event half-way through.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public const float DefaultDuration = 1f;

        public Animation(string name, float duration) { Name = name; Duration = duration; }

        public string Name { get; }
        public float Duration { get; }
    }

    /// <summary>A key raised by an animation at a point of its timeline.</summary>
    public class Event
    {
        public Event(float time) { Time = time; }

        public float Time { get; }
    }

    public class SkeletonData
    {
        readonly Dictionary<string, Animation> m_Animations = new Dictionary<string, Animation>();

        public Animation FindAnimation(string animationName)
        {
            if (animationName == null) return null;
            if (!m_Animations.TryGetValue(animationName, out var a))
                m_Animations[animationName] = a = new Animation(animationName, Animation.DefaultDuration);
            return a;
        }
    }

    public class Skeleton
    {
        readonly Dictionary<string, string> m_Attachments = new Dictionary<string, string>();

        public Skeleton(SkeletonData data) { Data = data; }

        public SkeletonData Data { get; }
        public bool FlipX { get; set; }
        public float R { get; set; } = 1f;
        public float G { get; set; } = 1f;
        public float B { get; set; } = 1f;
        public float A { get; set; } = 1f;

        /// <summary>Shows the named attachment in a slot; null hides the slot.</summary>
        public void SetAttachment(string slotName, string attachmentName) { m_Attachments[slotName] = attachmentName; }
    }

    public class ExposedList<T>
    {
        public T[] Items = new T[4];
        public int Count;

        internal void Set(int index, T item)
        {
            if (index >= Items.Length) Array.Resize(ref Items, index + 4);
            Items[index] = item;
            Count = Math.Max(Count, index + 1);
        }
    }

    public class TrackEntry
    {
        internal TrackEntry m_Next;
        internal float m_StartAt;

        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Spine.Event e);

        readonly SkeletonData m_Data;

        public AnimationState(SkeletonData data) { m_Data = data; }

        /// <summary>Raised each time an entry reaches the end of its animation (each loop for a looping one).</summary>
        public event TrackEntryDelegate Complete;
        public event TrackEntryEventDelegate Event;

        public ExposedList<TrackEntry> Tracks { get; } = new ExposedList<TrackEntry>();

        /// <summary>Plays the animation on the track at once, dropping what was playing or queued there.</summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var entry = NewEntry(animationName, loop);
            Tracks.Set(trackIndex, entry);
            return entry;
        }

        /// <summary>Queues the animation after the track's last entry; a delay of 0 or less counts
        /// from the end of that entry's animation.</summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var last = trackIndex < Tracks.Count ? Tracks.Items[trackIndex] : null;
            if (last == null) return SetAnimation(trackIndex, animationName, loop);
            while (last.m_Next != null) last = last.m_Next;
            var entry = NewEntry(animationName, loop);
            entry.m_StartAt = delay <= 0 ? last.Animation.Duration + delay : delay;
            last.m_Next = entry;
            return entry;
        }

        TrackEntry NewEntry(string animationName, bool loop)
        {
            var animation = m_Data.FindAnimation(animationName);
            if (animation == null) throw new ArgumentException("Animation not found: " + animationName, nameof(animationName));
            return new TrackEntry { Animation = animation, Loop = loop };
        }

        /// <summary>Empties every track.</summary>
        public void Clear()
        {
            Array.Clear(Tracks.Items, 0, Tracks.Items.Length);
            Tracks.Count = 0;
        }

        /// <summary>Removes every Complete and Event handler.</summary>
        public void ClearEvent()
        {
            Complete = null;
            Event = null;
        }

        /// <summary>Moves each track on by delta seconds: raises the events and completions passed,
        /// then starts the next queued entry when its time comes.</summary>
        public void Update(float delta)
        {
            for (int i = 0; i < Tracks.Count; i++)
            {
                var entry = Tracks.Items[i];
                if (entry == null) continue;
                float from = entry.TrackTime, to = from + delta, d = entry.Animation.Duration;
                entry.TrackTime = to;
                int events = Passed(from, to, d * 0.5f, d, entry.Loop);
                int completes = Passed(from, to, d, d, entry.Loop);
                for (int n = 0; n < events && Tracks.Items[i] == entry; n++) Event?.Invoke(entry, new Spine.Event(d * 0.5f));
                for (int n = 0; n < completes && Tracks.Items[i] == entry; n++) Complete?.Invoke(entry);
                if (Tracks.Items[i] == entry && entry.m_Next != null && entry.TrackTime >= entry.m_Next.m_StartAt)
                    Tracks.Items[i] = entry.m_Next;
            }
        }

        /// <summary>How many of the times at, at + period, at + 2 period... (only the first unless
        /// looping) lie in (from, to].</summary>
        static int Passed(float from, float to, float at, float period, bool loop)
        {
            if (!loop) return from < at && at <= to ? 1 : 0;
            if (period <= 0) return 0;
            return (int)Math.Floor((to - at) / period) - (int)Math.Floor((from - at) / period);
        }
    }
}
