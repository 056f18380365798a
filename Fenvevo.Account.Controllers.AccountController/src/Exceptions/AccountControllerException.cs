using System;

namespace Fenvevo.Account.Controllers.AccountController.Exceptions
{
    /// <summary>
    /// Failure of an account controller. The message is a resource key (or a text already
    /// localized), which callers show after looking it up.
    /// </summary>
    public class AccountControllerException : Exception
    {
        public AccountControllerException(string message) : base(message)
        {
        }
    }

    /// <summary>A device operation failed or the device answered unexpectedly.</summary>
    public class AccountOperatorException : AccountControllerException
    {
        public AccountOperatorException(string message) : base(message)
        {
        }
    }

    /// <summary>The device refused the login or the administrator code.</summary>
    public class AccountAuthenticationException : AccountControllerException
    {
        public AccountAuthenticationException(string message) : base(message)
        {
        }
    }
}
