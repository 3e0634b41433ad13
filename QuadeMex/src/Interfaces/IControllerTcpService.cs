/*
 * TCP exchange with a controller: a login that returns a uint, and a pass request answered with a
 * PassResponseModel.
 */
using System.Threading.Tasks;
using ControllerSubModule.Device;
using QuadeMex.Models.Controller;

namespace QuadeMex.Interfaces
{
    public interface IControllerTcpService
    {
        Task<uint> Login(ControllerPacket packetInfo);
        Task<PassResponseModel> PassRequest(ControllerPacket<PassRequestModel> packetInfo);
    }
}
