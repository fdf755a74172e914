/*
 * Pairs an account identifier with the new email address to set.
 */
using Dralelin.Infrastructure;

namespace Dralelin.Modules.AccessControl.Web {
    public sealed class EmailChangeContext {
        public Identifier<int> AccountId { get; set; }

        public string Email { get; set; }
    }
}
