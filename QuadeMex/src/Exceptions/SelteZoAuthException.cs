/*
 * Authentication exception with an AlreadyHandled flag; both constructors set the flag to false
 * unless the caller passes true.
 */
using System;

namespace QuadeMex.Exceptions
{
    public class SelteZoAuthException : Exception
    {
        public bool AlreadyHandled { get; set; }

        public SelteZoAuthException(string msg, bool alreadyHandled=false) : base(msg)
        {
            AlreadyHandled = alreadyHandled;
        }

        /// <summary>
        /// This constructor keeps the underlying exception as InnerException.
        /// </summary>
        public SelteZoAuthException(string message, Exception inner, bool alreadyHandled = false) : base(message, inner)
        {
            AlreadyHandled = alreadyHandled;
        }
    }
}
