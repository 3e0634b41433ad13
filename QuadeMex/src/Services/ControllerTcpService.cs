/*
 * Talks to a controller over TCP on top of BaseControllerService. It runs each command to a
 * controller one at a time, turns controller error codes into localized exceptions, and performs
 * an encrypted pass request. PassRequest calls GetEncryptionIndex, which works inside
 * ExecuteSingleCommand. It first sends a random challenge to obtain a key index, then decrypts
 * that reply through IEncryptionService to get the index used to encrypt the padded key, and
 * finally sends the key and decrypts the answer. The answer becomes either a 6-byte key or a
 * weekly schedule list built by TransformTimeSchedule.
 */
using ControllerSubModule.Device;
using ControllerSubModule.Models;
using ControllerSubModule.Resources;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using QuadeMex.Enums;
using QuadeMex.Interfaces;
using QuadeMex.Models.Controller;
using ControllerException = ControllerSubModule.Device.ControllerException;

namespace QuadeMex.Services
{
    public class ControllerTcpService : BaseControllerService, IControllerTcpService
    {
        private readonly IEncryptionService _encryptionService;
        /// <summary>
        /// Holds one semaphore per "host_port_recipient" key. Entries are added on first use and
        /// are not removed anywhere in this class.
        /// </summary>
        private ConcurrentDictionary<string, SemaphoreSlim> SemaphoreSlims { get; } = new ConcurrentDictionary<string, SemaphoreSlim>();
        /// <summary>
        /// A cryptographic generator shared by the 32-byte challenge and the padding that fills the
        /// key buffer.
        /// </summary>
        private readonly RandomNumberGenerator _random = RandomNumberGenerator.Create();

        public ControllerTcpService(
            IEncryptionService encryptionService,
            ILoggerFactory loggerFactory) : base(loggerFactory.CreateLogger<ControllerTcpService>())
        {
            _encryptionService = encryptionService;
            Timeout = TimeSpan.FromSeconds(5);
        }

        /// <summary>
        /// Builds the exception but does not throw it, so callers throw the result themselves.
        /// LastErrorCode is read at call time, so this must be called right after the failing
        /// exchange.
        /// </summary>
        protected override ControllerException GetLastError(ControllerCommands? command = null, bool protocol485Error = false)
        {
            // A 485 error takes precedence and the command is ignored. Only code 10 gives the
            // 485-specific message; every other code gives the generic connection failure.
            if (protocol485Error)
            {
                if (LastErrorCode == 10)
                {
                    return new ControllerException(ErrorResource.Protocol485ConnectionFailed, LastErrorCode);
                }

                return new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode);
            }

            if (command.HasValue)
            {
                switch (command.Value)
                {
                    case ControllerCommands.Openprotocol485:
                    case ControllerCommands.Scanprotocol485:
                    case ControllerCommands.SensorDisable:
                        return new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode);
                    case ControllerCommands.UpdateKeyUsers:
                        return LastErrorCode switch
                        {
                            1 => new ControllerException(ErrorResource.KeyUsersSyncFailed, LastErrorCode),
                            _ => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode)
                        };
                    case ControllerCommands.UpdateSchedules:
                        return LastErrorCode switch
                        {
                            1 => new ControllerException(ErrorResource.SchedulesSyncFailed, LastErrorCode),
                            _ => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode)
                        };
                    case ControllerCommands.CloudToControllerConnectedVerify:
                        return LastErrorCode switch
                        {
                            10 => new ControllerException(ErrorResource.CloudConnectionToControllerFailed, LastErrorCode),
                            _ => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode)
                        };
                    case ControllerCommands.Login:
                        return LastErrorCode switch
                        {
                            1 => new ControllerException(ErrorResource.LoginFailed, LastErrorCode),
                            10 => new ControllerException(ErrorResource.CloudConnectionToControllerFailed, LastErrorCode),
                            _ => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode)
                        };
                    // The same code means different things per command. For example, code 3 on
                    // StoredMasterKeyAdd maps to CardAlreadyInUseAsMasterCard, while code 3 on
                    // NewMasterKeyAdd maps to CardAlreadyInUse. Code -1 and unlisted codes both
                    // fall to ControllerConnectionFailed.
                    case ControllerCommands.StoredMasterKeyAdd:
                        return LastErrorCode switch
                        {
                            3 => new ControllerException(ErrorResource.CardAlreadyInUseAsMasterCard, LastErrorCode),
                            2 => new ControllerException(ErrorResource.CardReadError, LastErrorCode),
                            1 => new ControllerException(ErrorResource.CardNotFoundOrDamaged, LastErrorCode),
                            -1 => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode),
                            _ => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode)
                        };
                    case ControllerCommands.NewMasterKeyAdd:
                        return LastErrorCode switch
                        {
                            3 => new ControllerException(ErrorResource.CardAlreadyInUse, LastErrorCode),
                            2 => new ControllerException(ErrorResource.CardReadError, LastErrorCode),
                            1 => new ControllerException(ErrorResource.CardNotFoundOrDamaged, LastErrorCode),
                            -1 => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode),
                            _ => new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode)
                        };
                }
            }

            // A null command, or any command without a case above, gives the generic connection
            // failure.
            return new ControllerException(ErrorResource.ControllerConnectionFailed, LastErrorCode);
        }

        public async Task<PassResponseModel> PassRequest(ControllerPacket<PassRequestModel> packetInfo)
        {
            // The byte at index 5 of the key chooses the reply shape: a value of 2 takes the
            // temp-key path. Key must therefore hold at least 6 bytes.
            var isTempKey = packetInfo.Data.Key[5] == 2;
            var (key, responseStatus) = await GetEncryptionIndex(packetInfo, isTempKey);
            // Exactly one of Key and Schedules is set. The status byte is cast to KeyStatus
            // without checking, so an unknown value passes through as an undefined enum value.
            return new PassResponseModel
            {
                Status = (KeyStatus)responseStatus,
                Key = isTempKey ? key : null,
                Schedules = !isTempKey ? TransformTimeSchedule(key) : null
            };
        }

        async Task<(byte[] key, int responseStatus)> GetEncryptionIndex(ControllerPacket<PassRequestModel> packetInfo, bool isTempKey)
        {
            // The async lambda returns Task.FromResult(...), so T is itself a Task.
            // ExecuteSingleCommand therefore yields a task of a task, and the inner one is awaited
            // again on the return line.
            var result = await ExecuteSingleCommand(packetInfo, async (context) =>
            {
                var generateKeyRequest = BuildPacket(ControllerCommands.RequestEncodeKeyIndex, packetInfo); // generate generatekey packet
                // The 32 random bytes act as the payload of the key-index request, so each request
                // carries a fresh payload.
                var randomSpanBytes = new byte[32];
                _random.GetBytes(randomSpanBytes);

                SetData(ref generateKeyRequest, randomSpanBytes); // set random value for the key
                var generateKeyResponse = ReadWritePacketWithAuth(context, generateKeyRequest); // send generatekey packet and get response
                // GetLastError is called with no command, so any failure here surfaces as
                // ControllerConnectionFailed.
                if (!IsSuccess(generateKeyResponse) || !VerifyPacketCommand(generateKeyResponse, ControllerCommands.RequestEncodeKeyIndex)) throw GetLastError();
                // Byte 13 of the reply is the index passed to Decrypt. The decrypted payload's
                // first byte is the key index used for the pass request itself.
                var keyIndex = generateKeyResponse[13]; // get key index
                var aesKey = await _encryptionService.Decrypt(GetData(generateKeyResponse), keyIndex, packetInfo.Data.Prefix); // decrypt key

                // This mutates the caller's packetInfo before the second BuildPacket call, so the
                // caller still sees this index after the method returns.
                packetInfo.EncryptionKeyIndex = aesKey[0];
                var request = BuildPacket(ControllerCommands.PassRequest, packetInfo); // generate passrequest packet
                // The key is placed at the start of a 32-byte buffer and the rest is filled with
                // random bytes. For example, a 6-byte key gets 26 bytes of padding. A key longer
                // than 32 bytes makes Array.Copy throw before anything is sent.
                var bytes = new byte[32];
                Array.Copy(packetInfo.Data.Key, 0, bytes, 0, packetInfo.Data.Key.Length);
                var padding = new byte[bytes.Length - packetInfo.Data.Key.Length];
                _random.GetBytes(padding);
                Array.Copy(padding, 0, bytes, packetInfo.Data.Key.Length, padding.Length);
                bytes = await _encryptionService.Encrypt(bytes, aesKey[0], packetInfo.Data.Prefix);
                SetData(ref request, bytes);
                WritePacket(context, request);
                // Unlike the first step, this one writes and reads separately and waits 500 ms in
                // between, which holds the endpoint semaphore for that time.
                await Task.Delay(500);
                var response = ReadPacket(context);
                // A short or empty read is rejected here before bytes 13 and 14 are indexed.
                if (response.Length != PacketSize) throw GetLastError();
                if (!VerifyPacketCommand(response, ControllerCommands.PassRequest)) throw GetLastError();
                // In the reply, byte 13 is the decryption key index and byte 14 is the status
                // returned to PassRequest.
                var dKeyIndex = response[13];
                var currentStatus = response[14];
                var inputBytes = GetData(response);
                var passResponse = await _encryptionService.Decrypt(inputBytes, dKeyIndex, packetInfo.Data.Prefix);
                // Schedule replies return the whole decrypted buffer, which TransformTimeSchedule
                // reads through index 24. Temp-key replies keep only the first 6 bytes.
                if (!isTempKey) return Task.FromResult((passResponse, currentStatus));
                var temp = new byte[6];
                Array.Copy(passResponse, 0, temp, 0, 6);
                return Task.FromResult((temp, currentStatus));
            });
            return await result;
        }

        /// <summary>
        /// Expects at least 25 bytes. Bytes 2 to 8 are day flags from Sunday to Saturday. Bytes 9
        /// to 24 are four big-endian Int32 second counts: the first period's from and to, then the
        /// second period's from and to. Every flagged day gets the same two periods.
        /// </summary>
        private IEnumerable<ScheduleDto> TransformTimeSchedule(byte[] data)
        {
            var schedules = new List<ScheduleDto>();
            byte sun = data[2];
            byte mon = data[3];
            byte tues = data[4];
            byte wed = data[5];
            byte thurs = data[6];
            byte fri = data[7];
            byte sat = data[8];

            // The counts are big-endian, so they are reversed on little-endian hosts before
            // BitConverter reads them. For example, bytes 00 00 70 80 give 28800 seconds, which is
            // 08:00:00.
            var firstFromBytes = new byte[4];
            Array.Copy(data, 9, firstFromBytes, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(firstFromBytes);
            }
            var firstFromSeconds = BitConverter.ToInt32(firstFromBytes, 0);
            TimeSpan firstFrom = TimeSpan.Zero;
            // Zero or negative counts stay TimeSpan.Zero, so every period passed on is non-null
            // even when unset.
            if (firstFromSeconds > 0)
            {
                firstFrom = TimeSpan.FromSeconds(firstFromSeconds);
            }

            var firstToBytes = new byte[4];
            Array.Copy(data, 13, firstToBytes, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(firstToBytes);
            }
            var firstToSeconds = BitConverter.ToInt32(firstToBytes, 0);
            TimeSpan firstTo = TimeSpan.Zero;
            if (firstToSeconds > 0)
            {
                firstTo = TimeSpan.FromSeconds(firstToSeconds);
            }

            var secondFromBytes = new byte[4];
            Array.Copy(data, 17, secondFromBytes, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(secondFromBytes);
            }
            var secondFromSeconds = BitConverter.ToInt32(secondFromBytes, 0);
            TimeSpan secondFrom = TimeSpan.Zero;
            if (secondFromSeconds > 0)
            {
                secondFrom = TimeSpan.FromSeconds(secondFromSeconds);
            }

            var secondToBytes = new byte[4];
            Array.Copy(data, 21, secondToBytes, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(secondToBytes);
            }
            var secondToSeconds = BitConverter.ToInt32(secondToBytes, 0);
            TimeSpan secondTo = TimeSpan.Zero;
            if (secondToSeconds > 0)
            {
                secondTo = TimeSpan.FromSeconds(secondToSeconds);
            }

            // Any non-zero flag byte adds that day. With all seven flags zero, the list is empty.
            if (sun > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Sunday, firstFrom, firstTo, secondFrom, secondTo));
            }

            if (mon > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Monday, firstFrom, firstTo, secondFrom, secondTo));
            }

            if (tues > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Tuesday, firstFrom, firstTo, secondFrom, secondTo));
            }

            if (wed > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Wednesday, firstFrom, firstTo, secondFrom, secondTo));
            }

            if (thurs > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Thursday, firstFrom, firstTo, secondFrom, secondTo));
            }

            if (fri > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Friday, firstFrom, firstTo, secondFrom, secondTo));
            }

            if (sat > 0)
            {
                schedules.Add(ConvertSchedule(DayOfWeek.Saturday, firstFrom, firstTo, secondFrom, secondTo));
            }

            return schedules;
        }

        /// <summary>
        /// Maps its arguments straight onto the DTO. Periods left out stay null here, unlike the
        /// zero values TransformTimeSchedule passes.
        /// </summary>
        public ScheduleDto ConvertSchedule(DayOfWeek day, TimeSpan? fFrom = null, TimeSpan? fTo = null, TimeSpan? fFrom2 = null, TimeSpan? fTo2 = null)
        {
            return new ScheduleDto
            {
                Day = day,
                FirstPeriodFrom = fFrom,
                FirstPeriodTo = fTo,
                SecondPeriodTo = fTo2,
                SecondPeriodFrom = fFrom2
            };
        }

        protected override async Task<T> ExecuteSingleCommand<T>(ControllerPacket packetData, Func<ITcpContext, Task<T>> func, TimeSpan? timeOut = null, bool packetTransfer = false, int packetTransferLength = 1, ControllerCommands? command = null, bool noDelay = false, LingerOption lingerOption = null, CancellationToken cancellationToken = default)
        {
            var semaphoreAcquired = false;
            try
            {
                // An empty host fails before any semaphore is created or awaited.
                if (string.IsNullOrWhiteSpace(packetData.HostName)) throw new ControllerException(ErrorResource.ControllerConnectionFailed);
                // TryAdd builds a new SemaphoreSlim on every call, but keeps it only when the key
                // is new. The count of 1 lets one command run per host, port and recipient at a
                // time, while different recipients on the same host still run in parallel.
                SemaphoreSlims.TryAdd(packetData.HostName + "_" + packetData.Port + "_" + packetData.Recipient, new SemaphoreSlim(1, 1));
                if (SemaphoreSlims.TryGetValue(packetData.HostName + "_" + packetData.Port + "_" + packetData.Recipient, out var semaphoreSlim))
                {
                    // If cancellation fires while waiting, WaitAsync throws with the flag still
                    // false, so the finally block does not release a slot it never took.
                    await semaphoreSlim.WaitAsync(cancellationToken);
                    semaphoreAcquired = true;
                }
                return await base.ExecuteSingleCommand(packetData, func, timeOut, packetTransfer, packetTransferLength, command, noDelay, lingerOption, cancellationToken);
            }
            finally
            {
                // The release is guarded by the flag so that an early throw, such as the blank
                // host name, never raises the count above 1.
                if (semaphoreAcquired && SemaphoreSlims.TryGetValue(packetData.HostName + "_" + packetData.Port + "_" + packetData.Recipient, out var semaphoreSlim))
                {
                    semaphoreSlim.Release();
                }
            }
        }

        protected override byte[] LoginCommand(ITcpContext context)
        {
            var bytes = base.LoginCommand(context);
            // Only a full-size reply whose byte 14 is 1 is changed, and that byte is set to 0. A
            // null or short reply is returned untouched.
            if (bytes != null && bytes.Length == PacketSize && bytes[14] == 1)
            {
                bytes[14] = 0;
            }
            return bytes;
        }
    }
}
