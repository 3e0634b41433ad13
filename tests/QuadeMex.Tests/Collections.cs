using Xunit;

namespace QuadeMex.Tests
{
    /// <summary>Tests that point the app's data folder (a process-wide setting) at their own run one at a time.</summary>
    [CollectionDefinition("app data", DisableParallelization = true)]
    public class AppDataCollection
    {
    }
}
