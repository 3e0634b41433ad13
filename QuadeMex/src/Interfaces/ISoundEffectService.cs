/*
 * Plays a single sound effect through PlaySound.
 */
namespace QuadeMex.Interfaces
{
    public interface ISoundEffectService
    {
        void PlaySound();
    }
}
