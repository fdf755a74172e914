/*
 * A serializable exception for failed logins, offering the three usual constructors: none,
 * message, and message with inner exception.
 */
using System;

namespace Dralelin.Modules.AccessControl
{
    [Serializable]
    public sealed class UserNameAndOrPasswordWrongException : Exception
    {
        public UserNameAndOrPasswordWrongException(string message) : base(message)
        {
        }

        public UserNameAndOrPasswordWrongException()
        {
        }

        public UserNameAndOrPasswordWrongException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
