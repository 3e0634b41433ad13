/*
 * Exception type carrying a message, with an optional inner exception so callers can wrap an
 * underlying failure.
 */
using System;

namespace QuadeMex.Exceptions
{
    public class BeaconException : Exception
    {
        public BeaconException(string message) : base(message)
        {
        }

        public BeaconException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
