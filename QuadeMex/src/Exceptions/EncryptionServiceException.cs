/*
 * Exception whose message is shown directly to the user when DecryptSelteZoFile in
 * EncryptExtensions catches it; the inner exception is optional.
 */
using System;

namespace QuadeMex.Exceptions
{
	public class EncryptionServiceException : Exception
    {
        public EncryptionServiceException(string message)
            : base(message)
        { 
        
        }

        public EncryptionServiceException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
