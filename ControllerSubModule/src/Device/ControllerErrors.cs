/*
 * Negative codes for controller failures such as timeout, cancellation and bad connection.
 */
namespace ControllerSubModule.Device
{
    public enum ControllerErrors
    {
        TimeOut = -1000,
        Canceled = -1001,
        BadWiFiConnection = -1002,
        BadConnectionAddress = -1003
    }
}
