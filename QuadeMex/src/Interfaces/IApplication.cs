/*
 * Lets the app resolve its first navigation at startup through Prism.
 */
using System.Threading.Tasks;
using Prism.Navigation;

namespace QuadeMex.Interfaces
{
    public interface IApplication
    {
        Task<INavigationResult> ResolveInitialNavigation();
    }
}
