/*
 * User settings for vibration and audio confirmation, the ranging open distance, and the ranging
 * and screen time windows in milliseconds.
 */
namespace QuadeMex.Interfaces
{
    public interface IAppSettingsService
    {
        bool IsVibroConfirmation { get; set; }
        bool IsAudioConfirmation { get; set; }
        double RangingOpenDistance { get; set; }
        long RangingTimeInMs { get; set; }
        long ScreenActivationWindowInMs { get; set; }
    }
}
