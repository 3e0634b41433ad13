/*
 * Per-exchange TCP state that implements ITcpContext. It holds the stream, client, packet info,
 * timeout and token given to the constructor. A BufferedStream over the network stream is created
 * lazily on first access and then cached. BufferSize therefore has to be set before BufferedStream
 * is first read, or before MainStream is read while IsBuffered is true. Dispose releases only that
 * buffered stream; the TcpClient is not disposed here.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ControllerSubModule.Device
{
    public class TcpContext : ITcpContext, IDisposable
    {
        private bool _disposed;
        private BufferedStream _bufferedStream;
        
        /// <summary>
        /// Timeout is left null.
        /// </summary>
        public TcpContext(NetworkStream stream,TcpClient tcpClient, ControllerPacket packetInfo,
            CancellationToken cancellationToken = default) :
            this(stream, tcpClient, packetInfo, null, cancellationToken)
        {
        }
        
        /// <summary>
        /// PacketInfo starts null; it can be assigned later through its setter.
        /// </summary>
        public TcpContext(NetworkStream stream, TcpClient tcpClient, TimeSpan? timeOut,
            CancellationToken cancellationToken = default) :
            this(stream, tcpClient, null, timeOut, cancellationToken)
        {
        }

        public TcpContext(NetworkStream stream, TcpClient tcpClient, CancellationToken cancellationToken = default) :
            this(stream, tcpClient, null, null, cancellationToken)
        {
        }

        public TcpContext(NetworkStream stream, TcpClient tcpClient, ControllerPacket packetInfo, TimeSpan? timeOut,
            CancellationToken cancellationToken)
        {
            NetworkStream = stream;
            PacketInfo = packetInfo;
            TcpClient = tcpClient;
            TimeOut = timeOut;
            CancellationToken = cancellationToken;
        }
        
        public TimeSpan? TimeOut { get; }

        public TcpClient TcpClient { get; }

        public NetworkStream NetworkStream { get; }

        public ControllerPacket PacketInfo { get; set; }
        
        public CancellationToken CancellationToken { get; }

        /// <summary>
        /// ??= builds the stream once and caches it; later BufferSize changes are ignored. For
        /// example, BufferSize 8192 gives an 8192-byte buffer, while null uses the default of 4096
        /// bytes.
        /// </summary>
        public BufferedStream BufferedStream => _bufferedStream ??= BufferSize.HasValue
            ? new BufferedStream(NetworkStream, BufferSize.Value)
            : new BufferedStream(NetworkStream);
        
        public bool IsBuffered { get; set; }
        
        public int? BufferSize { get; set; }
        
        /// <summary>
        /// Turning IsBuffered off after writing through the buffered stream leaves those bytes in
        /// its buffer until it is flushed or disposed.
        /// </summary>
        public Stream MainStream => IsBuffered ? BufferedStream : NetworkStream;

        public override string ToString()
        {
            // Null-conditionals print an empty value when no TcpClient was given.
            return $"Context: Connected:{TcpClient?.Connected}" +
                   $" ::: Available:{TcpClient?.Available}" +
                   $" ::: Packet: {PacketInfo}";
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the buffered stream is disposed at most once.
            if (_disposed) return;

            if (disposing)
            {
                // Only a created buffered stream is disposed; disposing a BufferedStream also
                // closes the NetworkStream it wraps.
                _bufferedStream?.Dispose();
            }

            _disposed = true;
        }
    }
}
