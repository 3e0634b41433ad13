/*
 * Resolves localized strings by key through one ResourceManager, either built from the assembly's
 * resources named by ResourceId or passed in by the caller.
 */
using System.Globalization;
using System.Resources;
using System.Threading;

namespace QuadeMex.Resources;

public interface IResourceContainer
{
    public string GetString(string key);
}

public class ResourceContainer : IResourceContainer
{
    public static string ResourceId = "QuadeMex.Resources.AppResource";

    private readonly CultureInfo _cultureInfo;
    private readonly ResourceManager _resourceManager;

    public ResourceContainer()
    {
        // Leaves _cultureInfo null, so each GetString call uses the thread's UI culture at that
        // moment.
        _resourceManager = new ResourceManager(ResourceId, GetType().Assembly);
    }

    public ResourceContainer(ResourceManager manager)
    {
        // Captured once, so later changes to the thread's UI culture don't affect lookups made by
        // this instance.
        _cultureInfo = Thread.CurrentThread.CurrentUICulture;
        _resourceManager = manager;
    }

    public string GetString(string key)
    {
        return _resourceManager.GetString(key, _cultureInfo);
    }
}
