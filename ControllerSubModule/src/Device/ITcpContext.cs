/*
 * Exposes the state of one TCP exchange: client, raw and buffered streams, timeout, cancellation
 * and packet info. In TcpContext, MainStream returns the buffered or raw stream depending on
 * IsBuffered.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ControllerSubModule.Device
{
    public interface ITcpContext
    {
        TimeSpan? TimeOut { get; }

        TcpClient TcpClient { get; }

        NetworkStream NetworkStream { get; }

        ControllerPacket PacketInfo { get; set; }
        
        CancellationToken CancellationToken { get; }
        
        BufferedStream BufferedStream { get; }
        
        bool IsBuffered { get; set; }
        
        int? BufferSize { get; set; }
        
        Stream MainStream { get; }
    }
}
