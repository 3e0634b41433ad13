/*
 * Control point outcome states, recorded through IHistoryRepo.AddRecord; Offline is 0.
 */
namespace QuadeMex.Enums
{
    public enum DeviceStatus
    {
        Offline = 0,
        Online,
        AccessGranted,
        AccessDenied,
        Unknown,
        Warning,
        CommonError
    }
}
