/*
 * Another IAnalyticsService subtype that declares no members of its own, so it only names a
 * separate type.
 */
namespace ControllerSubModule.Analytics
{
    public interface IFenrevelAnalyticsService : IAnalyticsService
    {
    }
}
