/*
 * Plays the system key-click effect, looking up the AudioManager on first use and reusing it;
 * volume -1 asks for the default effect volume.
 */
using Android.Media;
using Android.Views;
using QuadeMex.Interfaces;
using Xamarin.Essentials;

namespace QuadeMex.Droid.Services
{
    public class SoundEffectService : ISoundEffectService
    {
        private AudioManager _audioManager;
      
        public void PlaySound()
        {
            if(_audioManager == null)
             _audioManager = (AudioManager)Platform.AppContext.GetSystemService("audio");

            _audioManager?.PlaySoundEffect( SoundEffect.KeyClick, -1f);
        }
    }
}
