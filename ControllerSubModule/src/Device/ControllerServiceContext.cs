/*
 * Holds a network stream together with the packet description and raw bytes of one controller
 * exchange.
 */
using System.Net.Sockets;

namespace ControllerSubModule.Device
{
    public class ControllerServiceContext
    {
        public NetworkStream Stream { get; set; }

        public ControllerPacket PacketInfo { get; set; }

        public byte[] PacketData { get; set; }
    }
}
