/*
 * Exception type for AirKey failures, carrying a message and, through the second constructor, an
 * inner exception.
 */
using System;

namespace QuadeMex.Exceptions
{
	public class AirKeyException : Exception
    {
        public AirKeyException(string message)
            : base(message)
        {
            
        }

        public AirKeyException(string message, Exception ex)
            : base(message, ex)
        {

        }
    }
}
