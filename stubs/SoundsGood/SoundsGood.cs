// Stand-in for the SoundsGood audio asset (MelenitasDev.SoundsGood). Audio is a device and nothing is
// played: each Sound and Music keeps its clip, volume, output and playing state (from Play until Stop
// or AudioManager.StopAll), AudioManager keeps each output's volume, and every Play, Stop and volume
// change is logged so that a run shows what would be heard.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MelenitasDev.SoundsGood
{
    public enum Output { Master, Music, SFX, Voice }

    /// <summary>A sound effect clip, by name.</summary>
    [Serializable]
    public class SFX
    {
        public string clip;
        public SFX(string clip) { this.clip = clip; }
    }

    /// <summary>A music clip, by name.</summary>
    [Serializable]
    public class Track
    {
        public string clip;
        public Track(string clip) { this.clip = clip; }
    }

    public abstract class AudioPlayer
    {
        public string Clip { get; }
        public float Volume { get; private set; } = 1f;
        public Output Output { get; private set; } = Output.Master;
        public bool Playing { get; internal set; }

        protected AudioPlayer(string clip) { Clip = clip; AudioManager.players.Add(this); }

        protected void DoSetVolume(float volume) => Volume = volume;
        protected void DoSetOutput(Output output) => Output = output;

        public void Play()
        {
            Playing = true;
            Debug.Log($"[audio] play {Clip} on {Output} at {Volume:0.##} (output {AudioManager.GetOutputVolume(Output):0.##})");
        }

        public void Stop()
        {
            if (Playing) Debug.Log($"[audio] stop {Clip}");
            Playing = false;
        }
    }

    public class Sound : AudioPlayer
    {
        public Sound(SFX sfx) : base(sfx?.clip) { }
        public Sound SetVolume(float volume) { DoSetVolume(volume); return this; }
        public Sound SetOutput(Output output) { DoSetOutput(output); return this; }
    }

    public class Music : AudioPlayer
    {
        public Music(Track track) : base(track?.clip) { }
        public Music SetVolume(float volume) { DoSetVolume(volume); return this; }
        public Music SetOutput(Output output) { DoSetOutput(output); return this; }
    }

    public class Playlist
    {
        public Track[] Tracks { get; }
        public Playlist(params Track[] tracks) { Tracks = tracks; }
    }

    public static class AudioManager
    {
        internal static readonly List<AudioPlayer> players = new List<AudioPlayer>();
        static readonly Dictionary<Output, float> volumes = new Dictionary<Output, float>();

        static AudioManager() => Host.ResetStatics += () => { StopAll(); players.Clear(); };

        public static float GetOutputVolume(Output output) => volumes.TryGetValue(output, out var v) ? v : 1f;

        public static void ChangeOutputVolume(Output output, float volume)
        {
            volumes[output] = volume;
            Debug.Log($"[audio] {output} volume {volume:0.##}");
        }

        public static void StopAll()
        {
            foreach (var p in players) p.Stop();
        }

        /// <summary>The clips playing now (not SoundsGood API: for the host and tests to see).</summary>
        public static IEnumerable<AudioPlayer> PlayingNow() => players.FindAll(p => p.Playing);
    }
}
