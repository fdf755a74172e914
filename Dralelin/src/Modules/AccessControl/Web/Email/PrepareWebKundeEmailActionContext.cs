/*
 * Extends the document print context with the token and name data needed for a web customer email.
 */
using Dralelin.Modules.Druck;

namespace Dralelin.Modules.AccessControl.Web.Email
{
    public sealed class PrepareWebKundeEmailActionContext : PrepareDokumentDruckActionContext
    {
        public string Token { get; set; }

        public string VorName { get; set; }

        public string NachName { get; set; }

        public string Email { get; set; }
    }
}
