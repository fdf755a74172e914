/*
 * Carries one flag, PushMessage, which is true unless a sender clears it.
 */
using Briraria.Diagnostics;
using Dralelin.Modules.AccessControl;

namespace Dralelin.Authorization
{
    public sealed class PermissionsChangedMessage
    {
        public bool PushMessage { get; set; } = true;
    }
}
