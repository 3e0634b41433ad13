/*
 * Bundles what is needed to run one TCP command. This covers the target packet, the async function
 * that runs against an ITcpContext and yields T, and an optional timeout. It also carries
 * packet-transfer settings, an optional command, NoDelay and LingerOption socket options, and a
 * cancellation token. The only constructor assigns every property, so the property initializers
 * only restate its defaults.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ControllerSubModule.Device
{
    public class TcpCommandParams<T>

    {
        public TcpCommandParams(ControllerPacket packetData, Func<ITcpContext, Task<T>> func, TimeSpan? timeOut = null,
            bool packetTransfer = false, int packetTransferLength = 1, ControllerCommands? command = null,
            bool noDelay = false, LingerOption lingerOption = null, CancellationToken cancellationToken = default)
        {
            PacketData = packetData;
            // The property keeps the spelling Executuion; callers must use that name.
            Executuion = func;
            TimeOut = timeOut;
            PacketTransfer = packetTransfer;
            PacketTransferLength = packetTransferLength;
            Command = command;
            NoDelay = noDelay;
            // Defaults to CancellationToken.None, which is never cancelled.
            CancellationToken = cancellationToken;
            LingerOption = lingerOption;
        }

        public ControllerPacket PacketData { get; set; }

        public Func<ITcpContext, Task<T>> Executuion { get; set; }

        public TimeSpan? TimeOut { get; set; }

        public bool PacketTransfer { get; set; } = false;

        public int PacketTransferLength { get; set; } = 1;

        public ControllerCommands? Command { get; set; }

        public bool NoDelay { get; set; } = false;

        public CancellationToken CancellationToken { get; set; }

        public LingerOption LingerOption { get; set; }
    }
}
