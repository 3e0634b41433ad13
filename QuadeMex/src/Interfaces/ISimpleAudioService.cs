/*
 * Audio playback of a default sound, a WrongBeep sound or a named file.
 */
namespace QuadeMex.Interfaces
{
    public interface ISimpleAudioService
    {
        void Play();
        void WrongBeep();
        void PlayCustom(string fileName);
    }
}
