/*
 * Describes looking up a string by its key in some resource store.
 */
namespace QuadeMex.Resources
{
    public interface IResourceContainer
    {
        string GetString(string key);
    }
}
