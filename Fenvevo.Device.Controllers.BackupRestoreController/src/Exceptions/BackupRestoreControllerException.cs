/*
 * Exception types for the controller: a base exception with the three usual constructors, and a
 * subtype that also stores its message in a private field.
 */
using System;

namespace Fenvevo.Device.Controllers.BackupRestoreController.Exceptions
{
    public class BackupRestoreControllerException : Exception
    {
        public BackupRestoreControllerException()
        {
        }

        public BackupRestoreControllerException(string message) :
            base(message)
        {
        }

        public BackupRestoreControllerException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }

    public class HandlerNotInitedException : BackupRestoreControllerException
    {
        /// <summary>
        /// Set only by the message constructor; it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private string message;

        public HandlerNotInitedException() { }

        public HandlerNotInitedException(string message) : base(message)
        {
            this.message = message;
        }
    }

}
