/*
 * An empty marker interface; it declares no members.
 */
namespace QuadeMex.Interfaces
{
    public interface IBaseDeviceInfo
    {
    }
}
