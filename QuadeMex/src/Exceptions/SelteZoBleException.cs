/*
 * Serializable exception for BLE failures that carries a BleErrorCode, stored in the read-only
 * Code property; each public constructor takes the code, optionally with a message and an inner
 * exception.
 */
using System;
using System.Runtime.Serialization;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Exceptions
{
    [Serializable]
    public class SelteZoBleException : Exception
    {
        public BleErrorCode Code { get; }

        public SelteZoBleException(BleErrorCode code) : base()
        {
            Code = code;
        }

        public SelteZoBleException(string message, BleErrorCode code) : base(message)
        {
            Code = code;
        }

        public SelteZoBleException(string message, Exception inner, BleErrorCode code) : base(message, inner)
        {
            Code = code;
        }

        /// <summary>
        /// Only the base Exception state is restored here, and Code is not read from info.
        /// </summary>
        protected SelteZoBleException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
