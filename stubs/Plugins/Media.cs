// Replacement for Plugin.SimpleAudioPlayer and Plugin.Fingerprint, written for this build:
// the player reads and records each loaded sound and each play; fingerprint keeps the activity resolver
// and reports no fingerprint hardware.
using System;
using System.Collections.Generic;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        bool Load(Stream audioStream);
        void Play();
    }

    public class RecordingAudioPlayer : ISimpleAudioPlayer
    {
        private byte[] _loaded;
        public List<byte[]> Played { get; } = new List<byte[]>();
        public static event Action<int> Playing;

        public bool Load(Stream audioStream)
        {
            if (audioStream == null) return false;
            using var copy = new MemoryStream();
            audioStream.CopyTo(copy);
            _loaded = copy.ToArray();
            return true;
        }

        /// <summary>
        /// Play only appends the loaded bytes to Played and raises Playing with their length, and
        /// no sound is produced, unlike the real player, which plays the loaded audio.
        /// </summary>
        public void Play()
        {
            if (_loaded == null) return;
            lock (Played) Played.Add(_loaded);
            Playing?.Invoke(_loaded.Length);
        }
    }

    public static class CrossSimpleAudioPlayer
    {
        private static readonly Lazy<ISimpleAudioPlayer> Player = new Lazy<ISimpleAudioPlayer>(() => new RecordingAudioPlayer());
        public static ISimpleAudioPlayer Current => Player.Value;
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static Func<object> CurrentActivityResolver { get; private set; }
        public static bool IsAvailable => false;
        public static void SetCurrentActivityResolver(Func<object> resolver) => CurrentActivityResolver = resolver;
    }
}
