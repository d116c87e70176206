// Stand-in for the ClockStone Audio Toolkit (audio is a device, not rebuilt): it plays and prints
// nothing, and keeps which ids are playing (a sound for SoundLength seconds of Time.time, music
// until stopped) and the music and sound switches. The project ships no audio, so every non-empty
// id is valid.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
    /// <summary>How long a played sound counts as playing, in seconds.</summary>
    public const float SoundLength = 1f;

    static readonly Dictionary<string, float> s_EndTimes = new Dictionary<string, float>();
    static readonly Dictionary<string, AudioItem> s_Items = new Dictionary<string, AudioItem>();
    static string s_Music;
    static bool s_MusicEnabled = true;
    static bool s_SoundMuted;

    public static AudioItem Play(string audioID)
    {
        return Play(audioID, 1f);
    }

    /// <summary>Plays a sound; returns its item, or null for an invalid id.</summary>
    public static AudioItem Play(string audioID, float volume, float delay = 0f, float startTime = 0f)
    {
        var item = GetAudioItem(audioID);
        if (item != null) s_EndTimes[audioID] = Time.time + delay + Math.Max(0f, SoundLength - startTime);
        return item;
    }

    /// <summary>Plays music in place of the current music; it plays until stopped.</summary>
    public static void PlayMusic(string audioID, float volume = 1f, float delay = 0f, float startTime = 0f)
    {
        if (!IsValidAudioID(audioID)) return;
        if (s_Music != null) s_EndTimes.Remove(s_Music);
        s_Music = audioID;
        s_EndTimes[audioID] = float.MaxValue;
    }

    public static void StopMusic()
    {
        StopMusic(0f);
    }

    /// <summary>Stops the music once it has faded out over fadeOut seconds.</summary>
    public static void StopMusic(float fadeOut)
    {
        if (s_Music != null) Stop(s_Music, fadeOut);
        s_Music = null;
    }

    public static void Stop(string audioID)
    {
        Stop(audioID, 0f);
    }

    public static void Stop(string audioID, float fadeOut)
    {
        if (s_EndTimes.TryGetValue(audioID, out var end)) s_EndTimes[audioID] = Math.Min(end, Time.time + fadeOut);
    }

    public static void StopAll(float fadeOut)
    {
        foreach (var id in new List<string>(s_EndTimes.Keys)) Stop(id, fadeOut);
        s_Music = null;
    }

    /// <summary>True while the id is playing; music counts only while music is enabled.</summary>
    public static bool IsPlaying(string audioID)
    {
        return audioID != null && s_EndTimes.TryGetValue(audioID, out var end) && end > Time.time && (audioID != s_Music || s_MusicEnabled);
    }

    public static bool IsValidAudioID(string audioID)
    {
        return !string.IsNullOrEmpty(audioID);
    }

    public static void EnableMusic(bool enabled)
    {
        s_MusicEnabled = enabled;
    }

    public static void MuteSound(bool mute)
    {
        s_SoundMuted = mute;
    }

    /// <summary>The item of an id (one clip each), or null for an invalid id.</summary>
    public static AudioItem GetAudioItem(string audioID)
    {
        if (!IsValidAudioID(audioID)) return null;
        if (!s_Items.TryGetValue(audioID, out var item))
            s_Items[audioID] = item = new AudioItem { subItems = new[] { new AudioSubItem() } };
        return item;
    }
}
