/*
 * Analytics service interface that adds no members to IAnalyticsService, only a distinct type.
 */
namespace ControllerSubModule.Analytics
{
    public interface IAppCenterAnalyticsService : IAnalyticsService
    {
    }
}
