/*
 * One login attempt: which account tried, when, and whether authentication succeeded.
 */
using System;

namespace Dralelin.Modules.AccessControl
{
    public sealed class LoginProtocol
    {
        public int Id { get; set; }

        public Account Account { get; set; }

        public bool IsAuthenticationSuccessful { get; set; }

        public DateTime LoginTime { get; set; }
    }
}
