/*
 * Describes the target and routing of one controller message: host, port, sender and recipient
 * ids, password, RS-485 flags and encryption key index. ControllerPacket<T> adds a typed payload.
 * Every addressing constructor chains to the (host, port) one before setting its own fields. No
 * constructor sets Sender or EncryptionKeyIndex; those keep 0 unless assigned through their
 * properties.
 */
using System.Text;
using ControllerSubModule.Extensions;

namespace ControllerSubModule.Device
{
    public class ControllerPacket
    {
        /// <summary>
        /// Optional arguments default to recipient 0, RS-485 off and RS-485 recipient 0.
        /// </summary>
        public ControllerPacket(string hostName, int port, string password, uint recipientId = 0, 
            bool protocol485 = false, uint protocol485Recipient = 0) : this(hostName, port)
        {
            Password = password;
            Recipient = recipientId;
            Protocol485 = protocol485;
            Protocol485Recipient = protocol485Recipient;
        }
        
        public ControllerPacket(string hostName, int port, string password) : this(hostName, port)
        {
            Password = password;
        }

        /// <summary>
        /// One serial number fills both Recipient and Protocol485Recipient; e.g. serial 12345 sets
        /// both to 12345.
        /// </summary>
        public ControllerPacket(string hostName, int port, uint serialNumber, bool isProtocol485) : this(hostName, port)
        {
            Recipient = serialNumber;
            Protocol485 = isProtocol485;
            Protocol485Recipient = serialNumber;
        }

        public ControllerPacket(string hostName, int port)
        {
            HostName = hostName;
            Port = port;
        }

        /// <summary>
        /// Leaves every field at its default (null host, port 0) for object-initializer use.
        /// </summary>
        public ControllerPacket()
        {
        }

        public string HostName { get; set; }

        public int Port { get; set; }

        public uint Sender { get; set; }

        public uint Recipient { get; set; }

        public string Password { get; set; }
        
        public bool Protocol485 { get; set; }
        
        public uint Protocol485Recipient { get; set; }

        public int EncryptionKeyIndex { get; set; }

        public byte[] GetPasswordData()
        {
            // Null and empty passwords both yield null, not an empty array, so callers must handle
            // null.
            if (string.IsNullOrEmpty(Password))
            {
                return null;
            }
            
            // Encoding.Default depends on the runtime, so non-ASCII passwords can give different
            // bytes on different platforms.
            return Encoding.Default.GetBytes(Password);
        }

        public override string ToString()
        {
            // The null-conditional skips masking when HostName is null, which prints "HOST:
            // :port". Password and EncryptionKeyIndex are not included.
            return $"HOST: {HostName?.Mask(0, HostName.Length - 3, '*')}:{Port};SENDER:{Sender};RECIPIENT:{Recipient};485:{Protocol485};485RECIPIENT:{Protocol485Recipient}";
        }
    }
    
    public class ControllerPacket<T> : ControllerPacket
    {
        /// <summary>
        /// Chains to the parameterless base constructor, so host is null and port is 0 until set.
        /// </summary>
        public ControllerPacket(T data)
        {
            Data = data;
        }

        public ControllerPacket(T data, string hostName, int port, string password, uint recipientId = 0, 
            bool protocol485 = false, uint protocol485Recipient = 0) : base(hostName, port, password, recipientId, 
            protocol485, protocol485Recipient)
        {
            Data = data;
        }

        public ControllerPacket(T data, string hostName, int port, uint serialNumber, bool isProtocol485)
            : base(hostName, port, serialNumber, isProtocol485)
        {
            Data = data;
        }

        public ControllerPacket(T data, string hostName, int port) : base(hostName, port)
        {
            Data = data;
        }

        public ControllerPacket()
        {
        }

        public T Data { get; set; }
    }
}
