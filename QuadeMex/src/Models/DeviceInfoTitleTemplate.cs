/*
 * Device info entry that carries only a title.
 */
using QuadeMex.Interfaces;

namespace QuadeMex.Models
{
    public class DeviceInfoTitleTemplate : IBaseDeviceInfo
    {
        public string Title { get; set; }
    }
}
