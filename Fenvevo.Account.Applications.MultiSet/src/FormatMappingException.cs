/*
 * An exception type whose three constructors pass an optional message and inner exception
 * unchanged to Exception.
 */
using System;

namespace Fenvevo.Account.Applications.MultiSet.Copiers
{
    public class FormatMappingException : Exception
    {
        public FormatMappingException()
        {
        }

        public FormatMappingException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the original cause reachable through InnerException.
        /// </summary>
        public FormatMappingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
