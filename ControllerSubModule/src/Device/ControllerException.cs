/*
 * Exception for controller operations with an integer ErrorCode. Constructors that take no code
 * leave it at 0, so 0 reads as "no code". ControllerErrors values must be cast to int to be
 * stored.
 */
using System;

namespace ControllerSubModule.Device
{
    public class ControllerException : Exception
    {
        public ControllerException()
        {
        }

        public ControllerException(string message) : base(message)
        {
        }

        public ControllerException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ControllerException(string message, Exception innerException) : base(message, innerException)
        {
        }
        
        public ControllerException(string message, Exception innerException, int errorCode) : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Settable after construction, so a catch block can attach a code to an exception made
        /// without one.
        /// </summary>
        public int ErrorCode { get; set; }
    }
}
