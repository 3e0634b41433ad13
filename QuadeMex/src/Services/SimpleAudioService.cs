/*
 * Plays sounds through the shared CrossSimpleAudioPlayer.Current instance; each method loads a
 * stream for the named file with "QuadeMex" as second argument and starts playback, replacing what
 * the player held.
 */
using QuadeMex.Helpers;
using QuadeMex.Interfaces;
using Plugin.SimpleAudioPlayer;

namespace QuadeMex.Services
{
    public class SimpleAudioService : ISimpleAudioService
    {
        public void Play()
        {
            var player = CrossSimpleAudioPlayer.Current;
            player.Load(CommonHelpers.GetStreamFromAudioFile("beep.wav", "QuadeMex"));
            player.Play();
        }

        public void WrongBeep()
        {
            var player = CrossSimpleAudioPlayer.Current;
            player.Load(CommonHelpers.GetStreamFromAudioFile("wrong_beep.wav", "QuadeMex"));
            player.Play();
        }

        /// <summary>
        /// The name is passed unchanged; Play and WrongBeep do the same with fixed names.
        /// </summary>
        public void PlayCustom(string fileName)
        {
            var player = CrossSimpleAudioPlayer.Current;
            player.Load(CommonHelpers.GetStreamFromAudioFile(fileName, "QuadeMex"));
            player.Play();
        }
    }
}
