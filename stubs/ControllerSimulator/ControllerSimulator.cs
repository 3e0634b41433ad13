// Stand-in for the access controller, written for this build: a TCP server on 127.0.0.1 that reads the
// project's 48-byte packets (ControllerSubModule Device: "<<<", sender, recipient, command, key index, status, 32 data bytes, ">")
// and answers Login, PacketTransfer, RequestEncodeKeyIndex and PassRequest as a controller would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Device;

namespace ControllerSimulation
{
    public class ControllerSimulator : IDisposable
    {
        public const int PacketSize = 48;
        const int DataOffset = 15;
        const int DataSize = 32;
        const byte StartByte = 60;
        const byte EndByte = 62;

        /// <summary>Error codes put in reply byte 14.</summary>
        public const byte LoginFailed = 1, UnsupportedCommand = 2, BadPacket = 3, NoSuchController = 10;

        readonly object _gate = new object();
        readonly List<SimulatedKey> _keys = new List<SimulatedKey>();
        readonly KeyCipher _cipher;
        TcpListener _listener;
        CancellationTokenSource _stop;

        public ControllerSimulator(uint serial, byte[] firstKey, byte[] secondKey, string password = null)
        {
            Serial = serial;
            Password = password;
            _cipher = new KeyCipher(firstKey, secondKey);
        }

        public uint Serial { get; }

        /// <summary>Login password; null or empty accepts any password (the app sends FF FF FF FF when it has none).</summary>
        public string Password { get; set; }

        public Schedule DefaultSchedule { get; set; } = new Schedule();

        public int Port { get; private set; }

        public Action<string> Log { get; set; }

        public SimulatedKey AddKey(byte[] key, PassStatus status, Schedule schedule = null, byte[] nextKey = null)
        {
            var entry = new SimulatedKey { Key = (byte[])key.Clone(), Status = status, Schedule = schedule, NextKey = nextKey };
            lock (_gate) _keys.Add(entry);
            return entry;
        }

        public SimulatedKey FindKey(byte[] keyBytes)
        {
            lock (_gate)
                return _keys.FirstOrDefault(k => k.Key.Length <= keyBytes.Length && k.Key.SequenceEqual(keyBytes.Take(k.Key.Length)));
        }

        public int Start(int port = 0)
        {
            _stop = new CancellationTokenSource();
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _ = AcceptLoop(_stop.Token);
            return Port;
        }

        public void Stop()
        {
            _stop?.Cancel();
            _listener?.Stop();
            _listener = null;
        }

        public void Dispose() => Stop();

        async Task AcceptLoop(CancellationToken token)
        {
            var listener = _listener;
            while (!token.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(token); }
                catch (Exception) { return; }
                _ = Serve(client, token);
            }
        }

        class Session
        {
            public bool LoggedIn;
            public byte[] SessionKey;
        }

        async Task Serve(TcpClient client, CancellationToken token)
        {
            using (client)
            {
                var stream = client.GetStream();
                var session = new Session();
                var request = new byte[PacketSize];
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        await stream.ReadExactlyAsync(request, token);
                        var reply = Answer(request, session);
                        await stream.WriteAsync(reply, token);
                    }
                    catch (Exception e) when (e is EndOfStreamException || e is IOException || e is OperationCanceledException || e is SocketException)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>Answers one request packet.</summary>
        byte[] Answer(byte[] request, Session session)
        {
            var sender = ReadUInt(request, 3);
            var recipient = ReadUInt(request, 7);
            var command = (ControllerCommands)(short)((request[11] << 8) | request[12]);
            var data = request.Skip(DataOffset).Take(DataSize).ToArray();
            Log?.Invoke($"<- {command} from {sender} to {recipient} index {request[13]}");

            if (request[0] != StartByte || request[1] != StartByte || request[2] != StartByte || request[PacketSize - 1] != EndByte)
                return Reply(command, sender, 0, BadPacket);
            if (recipient != Serial)
                return Reply(command, sender, 0, NoSuchController);

            switch (command)
            {
                case ControllerCommands.Login:
                    session.LoggedIn = PasswordMatches(data);
                    return Reply(command, sender, 0, session.LoggedIn ? (byte)0 : LoginFailed);
                case ControllerCommands.PacketTransfer:
                    return Reply(command, sender, 0, session.LoggedIn ? (byte)0 : LoginFailed);
                case ControllerCommands.RequestEncodeKeyIndex:
                    if (!session.LoggedIn) return Reply(command, sender, 0, LoginFailed);
                    return SessionKeyReply(sender, session);
                case ControllerCommands.PassRequest:
                    return PassReply(sender, request[13], data, session);
                default:
                    return Reply(command, sender, 0, UnsupportedCommand);
            }
        }

        bool PasswordMatches(byte[] data)
        {
            if (string.IsNullOrEmpty(Password)) return true;
            var expected = Encoding.Default.GetBytes(Password);
            return data.Take(expected.Length).SequenceEqual(expected) && (expected.Length >= data.Length || data[expected.Length] == 0);
        }

        // A fresh 32-byte session key; its byte [0] is the index the app encrypts the pass request with.
        byte[] SessionKeyReply(uint sender, Session session)
        {
            var key = RandomNumberGenerator.GetBytes(DataSize);
            key[0] = (byte)RandomNumberGenerator.GetInt32(1, 256);
            session.SessionKey = key;
            var index = (byte)RandomNumberGenerator.GetInt32(1, 256);
            return Reply(ControllerCommands.RequestEncodeKeyIndex, sender, index, 0, _cipher.ToApp(key, index));
        }

        byte[] PassReply(uint sender, byte requestIndex, byte[] data, Session session)
        {
            var sessionKey = session.SessionKey;
            session.SessionKey = null;
            var status = PassStatus.UnknownKey;
            var payload = new byte[DataSize];

            if (session.LoggedIn && sessionKey != null && requestIndex == sessionKey[0])
            {
                var keyBytes = _cipher.FromApp(data, requestIndex);
                lock (_gate)
                {
                    var entry = FindKey(keyBytes);
                    if (entry != null)
                    {
                        status = entry.Status;
                        if (entry.IsTemporary)
                        {
                            if (status == PassStatus.Granted)
                            {
                                entry.Key = entry.NextKey ?? NewTemporaryKey();
                                entry.NextKey = null;
                            }
                            Array.Copy(entry.Key, payload, Math.Min(entry.Key.Length, DataSize));
                        }
                        else
                        {
                            payload = (entry.Schedule ?? DefaultSchedule).ToBytes();
                        }
                    }
                }
                Log?.Invoke($"   key {Convert.ToHexString(keyBytes, 0, 6)} -> {status}");
            }

            var index = (byte)RandomNumberGenerator.GetInt32(1, 256);
            return Reply(ControllerCommands.PassRequest, sender, index, (byte)status, _cipher.ToApp(payload, index));
        }

        static byte[] NewTemporaryKey()
        {
            var key = RandomNumberGenerator.GetBytes(6);
            key[5] = 2;
            return key;
        }

        byte[] Reply(ControllerCommands command, uint to, byte index, byte status, byte[] data = null)
        {
            var packet = new byte[PacketSize];
            packet[0] = packet[1] = packet[2] = StartByte;
            WriteUInt(packet, 3, Serial);
            WriteUInt(packet, 7, to);
            packet[11] = (byte)((short)command >> 8);
            packet[12] = (byte)command;
            packet[13] = index;
            packet[14] = status;
            if (data != null) Array.Copy(data, 0, packet, DataOffset, Math.Min(data.Length, DataSize));
            packet[PacketSize - 1] = EndByte;
            Log?.Invoke($"-> {command} status {status} index {index}");
            return packet;
        }

        static uint ReadUInt(byte[] p, int at) => (uint)(p[at] << 24 | p[at + 1] << 16 | p[at + 2] << 8 | p[at + 3]);

        static void WriteUInt(byte[] p, int at, uint value)
        {
            p[at] = (byte)(value >> 24);
            p[at + 1] = (byte)(value >> 16);
            p[at + 2] = (byte)(value >> 8);
            p[at + 3] = (byte)value;
        }
    }
}
