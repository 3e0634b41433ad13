/*
 * The deployment stages a build can target; Constants.AppEnvironment picks one.
 */
namespace QuadeMex.Enums
{
    public enum ApplicationEnvironment
    {
        Development,
        Staging,
        Production
    }
}
