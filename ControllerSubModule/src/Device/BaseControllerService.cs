/*
 * Sends fixed-size binary command packets to a networked controller over TCP and turns the replies
 * into typed results or ControllerException errors. ExecuteSingleCommand opens one connection per
 * call, optionally sends a packet-transfer preamble, then runs a caller-supplied exchange against
 * an ITcpContext wrapping the stream. Exchanges build a packet with BuildPacket, fill its data
 * area with SetData, and send it with ReadWritePacket or ReadWritePacketWithAuth. The
 * authenticated variant first logs in on the same connection. Each reply is checked with IsSuccess
 * and VerifyPacketCommand before GetData extracts its payload. Derived classes supply
 * GetLastError, which maps LastErrorCode, the status byte of the last failed reply, to an
 * exception.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Logger;
using ControllerSubModule.Resources;
using Microsoft.Extensions.Logging;

namespace ControllerSubModule.Device
{
    /// <summary>
    /// Base controller service.
    /// </summary>
    public abstract class BaseControllerService
    {
        #region Protected properties

        /// <summary>
        /// Receives every event from the logging helpers below, so it must be non-null before any
        /// command runs.
        /// </summary>
        protected readonly ILogger Logger;

        /// <summary>
        /// Implemented by derived classes to build the exception thrown when a reply fails; callers
        /// pass the command and whether the connection uses the 485 path, and it can read
        /// LastErrorCode.
        /// </summary>
        protected abstract ControllerException GetLastError(ControllerCommands? command = null, bool protocol485Error = false);
        #endregion

        #region Protected fields

        /// <summary>
        /// Total bytes in every request and reply. It sizes the socket buffers and the read length,
        /// is the length IsSuccess requires, and sets where SetData stops.
        /// </summary>
        protected virtual int PacketSize { get; } = 48;

        /// <summary>
        /// Holds the status byte of the most recent failed, correctly sized reply; -1 until one
        /// arrives, and it is not reset by later successes.
        /// </summary>
        protected int LastErrorCode = -1;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the timeout.
        /// </summary>
        /// <value>The timeout.</value>
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(15);

        /// <summary>
        /// Gets or sets the default error message. 
        /// </summary>
        /// <value>The default error message.</value>
        public string DefaultErrorMessage { get; set; } = "Connection to controller failed";

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the logger used by every helper; the class keeps no other connection state
        /// between calls.
        /// </summary>
        protected BaseControllerService(ILogger logger)
        {
            Logger = logger;
        }

        #endregion

        #region Common methods

        /// <summary>
        /// Executes command to controller and checks if controller connection is valid.
        /// Expects to receive sender and recipient numbers if success.
        /// </summary>
        /// <returns>The login.</returns>
        /// <param name="packetInfo">Packet info.</param>
        public virtual Task<uint> Login(ControllerPacket packetInfo)
        {
            // The exchange runs inside a fresh connection; the sender number from bytes 3-6 of a
            // successful reply becomes the result, and a failed login throws whatever GetLastError
            // builds.
            return ExecuteSingleCommand(packetInfo, context =>
                {
                    var packet = LoginCommand(context);

                    if (IsSuccess(packet))
                    {
                        var (sender, recipient) = GetSenderAndRecipient(packet);

                        return Task.FromResult(sender);
                    }

                    throw GetLastError(ControllerCommands.Login);
                },
                command: ControllerCommands.Login);
        }

        /// <summary>
        /// Gets the sender and recipient data from response packet.
        /// </summary>
        /// <returns>Tuple with sender and recipient identifiers.</returns>
        /// <param name="packet">Packet.</param>
        protected virtual (uint, uint) GetSenderAndRecipient(byte[] packet)
        {
            // Bytes 3-6 of a packet hold the sender as a big-endian 32-bit number, the same layout
            // BuildPacket writes.
            var senderBytes = new[]
            {
                packet[3],
                packet[4],
                packet[5],
                packet[6]
            };

            // BitConverter reads in machine order, so on little-endian hosts the big-endian bytes
            // are reversed first; for example bytes 00 00 01 02 give 258.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(senderBytes);
            }

            var senderNumber = BitConverter.ToUInt32(senderBytes, 0);

            // Bytes 7-10 hold the recipient in the same big-endian form.
            var recipientBytes = new[]
            {
                packet[7],
                packet[8],
                packet[9],
                packet[10]
            };

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(recipientBytes);
            }

            var recipientNumber = BitConverter.ToUInt32(recipientBytes, 0);

            return (senderNumber, recipientNumber);
        }

        #endregion

        #region String bytes methods

        /// <summary>
        /// Sets the string data.
        /// </summary>
        /// <returns>The operation status.</returns>
        /// <param name="packetInfo">Packet info.</param>
        /// <param name="command">Command to perform.</param>
        protected virtual Task SetStringData(ControllerPacket<string> packetInfo, ControllerCommands command)
        {
            // Uses the authenticated exchange, so the controller receives a login packet and then
            // the write command on one connection.
            return ExecuteSingleCommand(packetInfo,
                context => WriteReadString(context, command, packetInfo, packetInfo.Data, withAuth: true),
                command: command);
        }

        /// <summary>
        /// Executes command to controller for string data operations.
        /// </summary>
        /// <returns>The operation status.</returns>
        /// <param name="context">Application context.</param>
        /// <param name="command">Command to perform.</param>
        /// <param name="packetInfo">Packet info.</param>
        /// <param name="dataToSend">String data.</param>
        /// <param name="withAuth">If set to <c>true</c> with login.</param>
        protected virtual Task<bool> WriteReadString(ITcpContext context, ControllerCommands command, ControllerPacket packetInfo, string dataToSend, bool withAuth = false)
        {
            // The header comes from the packet info; the string goes into the data area after it.
            var packetToSend = BuildPacket(command, packetInfo);

            // Allocated only as the 32-byte limit for the check below; when the string fits, the
            // encoded bytes replace it.
            var sendDataBuffer = new byte[32];

            // Encoding.Default is also used by GetStringData, so values written and read back use
            // the same encoding.
            var additionalPacketData = System.Text.Encoding.Default.GetBytes(dataToSend);

            // The data area spans bytes 15-46, 32 bytes, so longer strings are rejected before
            // anything is sent.
            if (additionalPacketData.Length <= sendDataBuffer.Length)
            {
                sendDataBuffer = additionalPacketData;

                // Pads the rest of the data area with zero bytes; a 5-byte string fills bytes
                // 15-19 and zeroes 20-46.
                SetData(ref packetToSend, sendDataBuffer, left: Convert.ToByte('\0'));
            }
            else
            {
                throw new ArgumentException("String data exceeds packet data length", nameof(dataToSend));
            }


            // With withAuth the controller sees a login before this packet; otherwise the packet
            // goes out alone and the connection must already be accepted.
            var packetResponse = withAuth
                               ? ReadWritePacketWithAuth(context, packetToSend)
                               : ReadWritePacket(context, packetToSend);

            // Success needs both a zero status byte and a reply that echoes the same command code.
            if (IsSuccess(packetResponse) && VerifyPacketCommand(packetResponse, command))
            {
                return Task.FromResult(true);
            }

            throw GetLastError(command);
        }

        /// <summary>
        /// Gets the string data.
        /// </summary>
        /// <returns>String data from controller.</returns>
        /// <param name="packetInfo">Packet info.</param>
        /// <param name="command">Command to perform.</param>
        protected virtual Task<string> GetStringData(ControllerPacket packetInfo, ControllerCommands command)
        {
            return ExecuteSingleCommand(packetInfo, context =>
                {
                    // Logs in and sends the read request on the same connection.
                    var packetResponse = ReadWritePacketWithAuth(context, BuildPacket(command, packetInfo));

                    if (IsSuccess(packetResponse) && VerifyPacketCommand(packetResponse, command))
                    {
                        // Decodes the 32-byte data area and strips trailing zero padding, so a
                        // short string padded by SetData comes back without its zeros.
                        var resultData = System.Text.Encoding.Default.GetString(GetData(packetResponse)).TrimEnd('\0');
                        return Task.FromResult(resultData);
                    }

                    throw GetLastError(command);
                },
                command: command);
        }

        #endregion

        #region Generic command methods

        /// <summary>
        /// Determines whether this instance is success the specified packet.
        /// </summary>
        /// <returns><c>true</c> if this instance is success the specified packet; otherwise, <c>false</c>.</returns>
        /// <param name="packet">Packet.</param>
        protected virtual bool IsSuccess(byte[] packet)
        {
            // A null reply comes from ReadPacket when every byte read was zero; it counts as
            // failure and leaves LastErrorCode unchanged.
            if (packet == null)
            {
                Logger.MethodStarted(nameof(IsSuccess), LoggerConstants.Prefix, "Packet is null");

                return false;
            }

            // A reply of any other length fails without updating LastErrorCode, so the logged code
            // is the one from an earlier failure, or -1.
            if (packet.Length == PacketSize)
            {
                // Byte 14 is the status byte: zero means success, any other value is kept as the
                // error code.
                if (packet[14] == 0)
                {
                    Logger.LogEvent(nameof(IsSuccess), LoggerConstants.Prefix, "R:SUCCESS");
                    return true;
                }

                LastErrorCode = packet[14];
            }

            Logger.LogEvent(nameof(IsSuccess), LoggerConstants.Prefix, "R:FAILED", $"ERR_CODE:{LastErrorCode}");

            return false;
        }

        /// <summary>
        /// Gets command from response packet and verifies it with expected value.
        /// </summary>
        /// <returns><c>true</c>, if both of commands are identical.</returns>
        /// <param name="packet">Packet.</param>
        /// <param name="expected">Expected.</param>
        protected virtual bool VerifyPacketCommand(byte[] packet, ControllerCommands expected)
        {
            Logger.MethodStarted(nameof(VerifyPacketCommand), LoggerConstants.Prefix, $"E:{expected}");

            // Bytes 11-12 of the reply hold the command code as a big-endian 16-bit value, as
            // BuildPacket writes it.
            var bytes = new[] { packet[11], packet[12] };

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            // A command value of 0x0102 arrives as 01 02, is reversed on little-endian hosts and
            // reads back as 0x0102.
            var actual = (ControllerCommands)BitConverter.ToInt16(bytes, 0);

            Logger.MethodEnded(nameof(VerifyPacketCommand), LoggerConstants.Prefix, $"E:{expected}", $"A:{actual}");

            return actual == expected;
        }

        /// <summary>
        /// Builds byte packet, sets sender, recipient and command.
        /// </summary>
        /// <returns>Built packet.</returns>
        /// <param name="command">Command.</param>
        /// <param name="packet">Packet.</param>
        protected virtual byte[] BuildPacket(ControllerCommands command, ControllerPacket packet)
        {
            // Packets on the 485 path are addressed in the header to Protocol485Recipient; the
            // ordinary Recipient is then carried in the packet-transfer data area by
            // ExecuteSingleCommand.
            var currentRecipientId = packet.Protocol485
                ? packet.Protocol485Recipient
                : packet.Recipient;

            return BuildPacket(command, packet.Sender, currentRecipientId, packet.EncryptionKeyIndex);
        }

        /// <summary>
        /// Builds byte packet, sets sender, recipient and command.
        /// </summary>
        /// <returns>Built packet.</returns>
        /// <param name="command">Command.</param>
        /// <param name="senderId">Sender identifier, initial=0.</param>
        /// <param name="recipientId">Recipient identifier.</param>
        /// <param name="encryptionKeyIndex">Encryption key index</param>
        protected virtual byte[] BuildPacket(ControllerCommands command, uint senderId, uint recipientId, int encryptionKeyIndex = 0)
        {
            Logger.MethodStarted(nameof(BuildPacket), LoggerConstants.Prefix, $"C:{command}", $"S:{senderId}", $"R:{recipientId}");

            // Marker values written at the fixed start and end positions of every packet.
            const byte CharStartPacket = 60;
            const byte CharEndPacket = 62; 

            // Starts all zero, so bytes not set here, including status byte 14 and the data area,
            // go out as zero unless SetData fills them.
            var packet = new byte[PacketSize];

            packet[0] = CharStartPacket;
            packet[1] = CharStartPacket;
            packet[2] = CharStartPacket;

            // Sender and recipient go out big-endian in bytes 3-6 and 7-10; uint always converts
            // to 4 bytes, so the length checks hold.
            var from = BitConverter.GetBytes(senderId);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(from);
            }

            if (from.Length == 4)
            {
                packet[3] = from[0];
                packet[4] = from[1];
                packet[5] = from[2];
                packet[6] = from[3];
            }

            var to = BitConverter.GetBytes(recipientId);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(to);
            }

            if (to.Length == 4)
            {
                packet[7] = to[0];
                packet[8] = to[1];
                packet[9] = to[2];
                packet[10] = to[3];
            }

            // The command is cast to a 16-bit value and written big-endian in bytes 11-12.
            var cmd = BitConverter.GetBytes((Int16) command);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(cmd);
            }

            if (cmd.Length == 2)
            {
                packet[11] = cmd[0];
                packet[12] = cmd[1];
            }

            // Only the low byte of the key index fits; 300, for instance, is stored as 44.
            packet[13] = (byte) encryptionKeyIndex;

            // The end marker sits at index 47, the last byte when PacketSize is 48.
            packet[47] = CharEndPacket;

            Logger.MethodEnded(nameof(BuildPacket), LoggerConstants.Prefix, $"C:{command}", $"S:{senderId}", $"R:{recipientId}");

            return packet;
        }

        /// <summary>
        /// Sets the data to packet
        /// </summary>
        /// <returns>The packet.</returns>
        /// <param name="packet">Packet.</param>
        /// <param name="data">Passed data.</param>
        /// <param name="offset">Passed data offset.</param>
        /// <param name="left">Character for left part of packet.</param>
        protected virtual void SetData(ref byte[] packet, byte[] data, int offset = 0, byte? left = null)
        {
            // Data starts at byte 15, right after the header, and the loop stops before the last
            // byte, leaving the end marker in place.
            const int CommonDataOffset = 15;

            // With PacketSize 48 and offset 0 this covers bytes 15-46; data longer than that is
            // silently cut to fit.
            for (var i = CommonDataOffset + offset; i < PacketSize - 1; i++)
            {
                // The subtraction gives the index into data; for offset 2, packet byte 17 takes
                // data[0].
                if (data.Length > i - (CommonDataOffset + offset))
                {
                    packet[i] = data[i - (CommonDataOffset + offset)];
                }
                else if (left != null)
                {
                    packet[i] = left.Value;
                }
                else
                {
                    break;
                }
            }

            // Logs the action name and context text only; no context is passed here, so the extra
            // text is empty.
            LogCommandData(LoggerConstants.SetData, data);

            LogCommandData(LoggerConstants.SetFullPacket, packet);
        }

        /// <summary>
        /// Gets data from packet.
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="packet">Packet.</param>
        /// <param name="length">Part length.</param>
        /// <param name="offset">Part offset.</param>
        /// <param name="takeWhile">Take bytes from packet while result of invocation.</param>
        protected virtual byte[] GetData(byte[] packet, int length = 0, int offset = 0, Func<byte, bool> takeWhile = null)
        {
            LogCommandData(LoggerConstants.GetFullPacket, packet);

            const int commonDataOffset = 15;

            // With a predicate the read starts at 15+offset and stops at the first byte it
            // rejects, so the result can be shorter than the data area or run into the end marker.
            if (takeWhile != null)
            {
                var whileResult = packet.Skip(commonDataOffset + offset).TakeWhile(takeWhile).ToArray();

                LogCommandData(LoggerConstants.GetRawData, whileResult);

                return whileResult;
            }

            // A length of 0 means the whole 32-byte data area; offset 0 and length 0 return bytes
            // 15-46.
            var dataLength = (length == 0 ? 32 : length);

            var result = packet.Skip(commonDataOffset + offset).Take(dataLength).ToArray();

            LogCommandData(LoggerConstants.GetRawData, result);

            return result;
        }

        #region Exec. with struct and execution base

        /// <summary>
        /// Executes a single TCP command.
        /// </summary>
        /// <returns>The single command.</returns>
        /// <param name="options">Options.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        protected virtual Task<T> ExecuteSingleCommand<T>(TcpCommandParams<T> options)
        {
            // Unpacks the options object into the full overload so both entry points share one
            // execution path.
            return ExecuteSingleCommand(
                options.PacketData,
                options.Executuion,
                options.TimeOut,
                options.PacketTransfer,
                options.PacketTransferLength,
                options.Command,
                options.NoDelay,
                options.LingerOption,
                options.CancellationToken);
        }

        /// <summary>
        /// Executes a single TCP command.
        /// </summary>
        /// <returns>The single command.</returns>
        /// <param name="packetData">Packet data.</param>
        /// <param name="func">Function.</param>
        /// <param name="timeOut">Timeout.</param>
        /// <param name="packetTransfer">Whether this is packet transfer mode.</param>
        /// <param name="packetTransferLength">Packet transfer length.</param>
        /// <param name="command">Command.</param>
        /// <param name="noDelay">Disable Nagle's algorithm.</param>
        /// <param name="lingerOption">Linger option.</param>
        /// <param name="cancellationToken">Cancellation params.</param>
        /// <typeparam name="T">Request result</typeparam>
        protected virtual async Task<T> ExecuteSingleCommand<T>(ControllerPacket packetData, Func<ITcpContext, Task<T>> func, TimeSpan? timeOut = null,
            bool packetTransfer = false, int packetTransferLength = 1, ControllerCommands? command = null, bool noDelay = false,
            LingerOption lingerOption = null, CancellationToken cancellationToken = default)
        {
            // ControllerException passes through unchanged; every other failure is logged and
            // wrapped as a ControllerException with an error code where one applies.
            try
            {
                LogCommandExecution(LoggerConstants.Started, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);

                // The timeout starts counting here and only bounds the connect phase below; the
                // caller's cancellationToken reaches the exchange through the context instead.
                using var cancellationSource = new CancellationTokenSource(timeOut ?? Timeout);
                // Completed by the token registration so the connect attempt can be raced against
                // the timeout with Task.WhenAny.
                var cancellationCompletionSource = new TaskCompletionSource<bool>();
                
                // Socket send and receive timeouts use the same per-call or default timeout in
                // milliseconds, and the buffers are sized for one packet.
                using var client = new TcpClient
                {
                    ReceiveTimeout = (int)(timeOut ?? Timeout).TotalMilliseconds,
                    SendTimeout = (int)(timeOut ?? Timeout).TotalMilliseconds,
                    SendBufferSize = PacketSize,
                    ReceiveBufferSize = PacketSize,
                    NoDelay = noDelay
                };

                if (lingerOption != null)
                {
                    client.LingerState = lingerOption;
                }

                LogCommandExecution(LoggerConstants.ConnectInitiated, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);
                
                // Started without awaiting so it can be raced against the timeout.
                var connectionTask = client.ConnectAsync(packetData.HostName, packetData.Port);

                // The registration is disposed once the connect phase ends, so the timeout cannot
                // complete the race task afterwards.
                await using (cancellationSource.Token.Register(() => cancellationCompletionSource.TrySetResult(true)))
                {
                    var completedTask = await Task.WhenAny(connectionTask, cancellationCompletionSource.Task);

                    // If the timeout wins, the pending connect is abandoned and the cancellation
                    // is mapped to ControllerErrors.Canceled by the handler below.
                    if (completedTask != connectionTask)
                    {
                        throw new OperationCanceledException(cancellationSource.Token);
                    }

                    // A connect that finished with a fault rethrows its inner exception, usually a
                    // SocketException, so the matching handler logs it.
                    if (connectionTask.Exception?.InnerException != null)
                    {
                        throw connectionTask.Exception.InnerException;
                    }
                }

                LogCommandExecution(LoggerConstants.Connected, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);

                // The stream and context are disposed when the method leaves, closing the
                // connection even if the exchange throws.
                await using var stream = client.GetStream();

                using TcpContext context = new TcpContext(
                    stream,
                    client,
                    packetData,
                    timeOut ?? Timeout,
                    cancellationToken);

                // Packet-transfer mode and every 485 connection first send a PacketTransfer
                // command that tells the controller how many packets follow.
                if (packetTransfer || packetData.Protocol485)
                {
                    LogCommandExecution(LoggerConstants.PacketTransfer, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);

                    var packetToSend = BuildPacket(ControllerCommands.PacketTransfer, packetData);

                    var sendDataBuffer = new byte[32];

                    // The count is cast to a 16-bit value, so only its low 16 bits are sent,
                    // big-endian, in the first two data bytes.
                    var packetTransferLengthBytes = BitConverter.GetBytes((short)packetTransferLength);

                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(packetTransferLengthBytes);
                    }

                    Array.Copy(packetTransferLengthBytes, 0, sendDataBuffer, 0, 2);

                    // On the 485 path the header holds Protocol485Recipient, so the final
                    // recipient goes big-endian into data bytes 2-5.
                    if (packetData.Protocol485)
                    {
                        var toData = BitConverter.GetBytes(packetData.Recipient);
                        if (BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(toData);
                        }

                        Array.Copy(toData, 0, sendDataBuffer, 2, 4);
                    }

                    // No fill byte is given, so data bytes after the count and recipient stay zero
                    // from BuildPacket.
                    SetData(ref packetToSend, sendDataBuffer);

                    ThrowIfCanceled(context);

                    // The preamble is sent after a login on the same connection, so a bad password
                    // fails here before the caller's exchange runs.
                    var response = ReadWritePacketWithAuth(context, packetToSend);

                    if (!IsSuccess(response) || !VerifyPacketCommand(response, ControllerCommands.PacketTransfer))
                    {
                        // The 485 flag lets GetLastError tell a failed transfer preamble from a
                        // failed command.
                        throw GetLastError(command, packetData.Protocol485);
                    }

                    // The caller's exchange then runs on the same open connection and its result
                    // is returned unchanged.
                    var transferResult = await func(context);

                    client.Close();
                    LogCommandExecution(LoggerConstants.Disconnected, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);

                    return transferResult;
                }

                ThrowIfCanceled(context);

                // Without packet transfer the caller's exchange is the first traffic on the new
                // connection.
                var result = await func(context);

                LogCommandExecution(LoggerConstants.Disconnected, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);
                client.Close();

                return result;

            }
            catch (OperationCanceledException e)
            {
                LogCommandExecution(LoggerConstants.Canceled, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);
                // Covers both the connect timeout and cancellation raised by ThrowIfCanceled
                // during the exchange.
                throw new ControllerException($"Device connection: {e.Message}", e, (int)ControllerErrors.Canceled);
            }
            catch (TimeoutException e)
            {
                LogCommandExecution(LoggerConstants.Timeout, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);
                // TimeoutException comes from ReadPacket when no reply data arrives within the
                // timeout.
                throw new ControllerException(e.Message ?? DefaultErrorMessage, e, (int)ControllerErrors.TimeOut);
            }
            catch (SocketException e)
            {
                LogCommandExecutionError(LoggerConstants.SocketError, packetData, e, timeOut, packetTransfer, packetTransferLength, command, noDelay);
                // DefaultErrorMessage is used only when the socket error has no message.
                throw new ControllerException(e.Message ?? DefaultErrorMessage, e);
            }
            catch (Exception e) when (!(e is ControllerException))
            {
                LogCommandExecutionError(LoggerConstants.UnknownError, packetData, e, timeOut, packetTransfer, packetTransferLength, command, noDelay);
                throw new ControllerException(DefaultErrorMessage, e);
            }
            finally
            {
                // Runs on success and every failure, so each STARTED entry gets a matching ENDED
                // entry.
                LogCommandExecution(LoggerConstants.Ended, packetData, timeOut, packetTransfer, packetTransferLength, command, noDelay);
            }
        }
        #endregion

        #region Logging methods

        /// <summary>
        /// Writes one event line with the packet, command, effective timeout and transfer settings;
        /// a null timeOut shows the default Timeout.
        /// </summary>
        protected virtual void LogCommandExecution(string action, ControllerPacket packetData, TimeSpan? timeOut = null,
            bool packetTransfer = false, int packetTransferLength = 1, ControllerCommands? command = null, bool noDelay = false,
            string prefix = LoggerConstants.Prefix)
        {
            Logger.LogEvent(action, prefix, "Packet: " + packetData.ToString(), $"\nCommand :{command}",
                $"T:{timeOut ?? Timeout}", $"PT:{packetTransfer}", $"PTL:{packetTransferLength}", $"ND:{noDelay}");
        }

        /// <summary>
        /// Same fields as LogCommandExecution, logged at error level with the exception attached.
        /// </summary>
        protected virtual void LogCommandExecutionError(string action, ControllerPacket packetData, Exception ex, TimeSpan? timeOut = null,
            bool packetTransfer = false, int packetTransferLength = 1, ControllerCommands? command = null, bool noDelay = false,
            string prefix = LoggerConstants.Prefix)
        {
            Logger.LogError(ex, action, prefix, new[]
            {
                "Packet: " + packetData.ToString(), $"\nCommand :{command}",
                $"T:{timeOut ?? Timeout}", $"PT:{packetTransfer}", $"PTL:{packetTransferLength}", $"ND:{noDelay}"
            });
        }

        /// <summary>
        /// Logs the action with the context's text.
        /// </summary>
        protected virtual void LogTcpContext(string action, ITcpContext context, string prefix = LoggerConstants.Prefix)
        {
            Logger.LogEvent(action, prefix, context.ToString());
        }

        /// <summary>
        /// Records the action with the context's text, or an empty string when no context is given.
        /// </summary>
        protected virtual void LogCommandData(string action, byte[] data, ITcpContext context = null, string prefix = LoggerConstants.Prefix)
        {
            Logger.LogEvent(action, prefix, context?.ToString() ?? string.Empty);
        }

        #endregion

        #region StreamReader and StreamWriter

        /// <summary>
        /// Reads and writes byte packet data.
        /// </summary>
        /// <returns>The write packet.</returns>
        /// <param name="context">Context params.</param>
        /// <param name="packet">Packet.</param>
        protected virtual byte[] ReadWritePacket(ITcpContext context, byte[] packet)
        {
            // The write must finish before the read starts, since the controller answers one
            // packet per request.
            WritePacket(context, packet);

            return ReadPacket(context);
        }

        /// <summary>
        /// Reads and writes byte packet data with login.
        /// </summary>
        /// <returns>The write packet.</returns>
        /// <param name="context">Context params.</param>
        /// <param name="packet">Packet.</param>
        protected virtual byte[] ReadWritePacketWithAuth(ITcpContext context, byte[] packet)
        {
            // The login reply must be checked before the command goes out; the command's own reply
            // is returned unchecked for the caller to verify.
            var loginResult = LoginCommand(context);

            if (IsSuccess(loginResult) && VerifyPacketCommand(loginResult, ControllerCommands.Login))
            {
                return ReadWritePacket(context, packet);
            }

            // A failed or mismatched login stops the exchange before the real command is sent.
            throw GetLastError(ControllerCommands.Login);
        }

        protected virtual void WritePacket(ITcpContext tcpContext, byte[] packet)
        {
            LogCommandData(LoggerConstants.WriteStarted, packet, tcpContext);

            ThrowIfCanceled(tcpContext);

            // leaveOpen keeps the network stream usable for the following read; writing a byte
            // array sends the raw bytes, so the encoding has no effect.
            using (var writer = new System.IO.BinaryWriter(tcpContext.MainStream, System.Text.Encoding.UTF8, leaveOpen: true))
            {
                writer.Write(packet);
            }

            LogCommandData(LoggerConstants.WriteEnded, packet, tcpContext);
        }

        protected virtual byte[] ReadPacket(ITcpContext tcpContext)
        {
            LogTcpContext(LoggerConstants.ReadStarted, tcpContext);

            ThrowIfCanceled(tcpContext);

            // Disposed when the method returns without closing the shared stream.
            using var reader = new System.IO.BinaryReader(tcpContext.MainStream, System.Text.Encoding.UTF8, leaveOpen: true);

            LogTcpContext(LoggerConstants.ReadWaitForData, tcpContext);

            // Busy-waits until data is available or cancellation is requested, up to the context's
            // timeout or the default Timeout.
            if (SpinWait.SpinUntil(() => tcpContext.NetworkStream.DataAvailable || tcpContext.CancellationToken.IsCancellationRequested, tcpContext.TimeOut ?? Timeout))
            {
                // Checked again because the wait may have ended on cancellation rather than on
                // data.
                ThrowIfCanceled(tcpContext);

                // BinaryReader returns fewer bytes if the stream ends early, and IsSuccess then
                // rejects the reply for its length.
                var bytes = reader.ReadBytes(PacketSize);

                // A reply made only of zero bytes is not returned and falls through to return
                // null.
                if (bytes.Any(x => x != 0))
                {
                    LogCommandData(LoggerConstants.ReadEnded, bytes, tcpContext);

                    return bytes;
                }
            }
            else
            {
                // On timeout, a pending cancellation takes precedence, so the caller sees
                // OperationCanceledException instead of TimeoutException.
                ThrowIfCanceled(tcpContext);

                throw new TimeoutException(ErrorResource.DataTimeout);
            }

            return null;
        }

        #endregion

        #endregion

        #region Login communication

        /// <summary>
        /// Sends login command with password
        /// </summary>
        /// <returns>The command.</returns>
        /// <param name="context">Context.</param>
        protected virtual byte[] LoginCommand(ITcpContext context)
        {
            // Addressed with the context's packet info, so on the 485 path the login also goes to
            // Protocol485Recipient.
            var packetToSend = BuildPacket(ControllerCommands.Login, context.PacketInfo);
            
            // When the packet info supplies no password bytes, a fixed four-byte value is sent
            // instead.
            var passwordBytes = context.PacketInfo.GetPasswordData() ?? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

            // No fill byte is given, so data bytes after the password stay zero.
            SetData(ref packetToSend, passwordBytes);

            return ReadWritePacket(context, packetToSend);
        }

        /// <summary>
        /// Called before each write and read so a cancelled exchange stops between packets rather
        /// than mid-packet.
        /// </summary>
        protected virtual void ThrowIfCanceled(ITcpContext context)
        {
            if (!context.CancellationToken.IsCancellationRequested)
            {
                return;
            }

            // The client is closed first so the connection does not stay open while the exception
            // unwinds.
            if (context.TcpClient is { Connected: true })
            {
                LogTcpContext(LoggerConstants.Disconnected, context);
                context.TcpClient.Close();
            }

            context.CancellationToken.ThrowIfCancellationRequested();
        }
        #endregion
        
        /// <summary>
        /// Event names and the common prefix passed to the logger by the helpers above.
        /// </summary>
        protected class LoggerConstants
        {
            public const string Prefix = "Command execution";
            public const string SetData = "SET_DATA";
            public const string SetFullPacket = "SET_FULL_PACKET";
            public const string GetFullPacket = "GET_FULL_PACKET";
            public const string GetRawData = "GET_RAW_DATA";
            public const string Started = "STARTED";
            public const string Ended = "ENDED";
            public const string Canceled = "CANCELED";
            public const string Timeout = "TIMEOUT";
            public const string SocketError = "SOCKET_ERROR";
            public const string UnknownError = "UNKNOWN_ERROR";
            public const string PacketTransfer = "PACKET_TRANSFER";
            public const string Connected = "CONNECTED";
            public const string ConnectInitiated = "CONNECT_INITIATED";
            public const string Disconnected = "DISCONNECTED";
            public const string WriteStarted = "WRITE_STARTED";
            public const string WriteEnded = "WRITE_ENDED";
            public const string ReadStarted = "READ_STARTED";
            public const string ReadWaitForData = "READ_WAIT_FOR_DATA";
            public const string ReadEnded = "READ_ENDED";
        }
    }
}
