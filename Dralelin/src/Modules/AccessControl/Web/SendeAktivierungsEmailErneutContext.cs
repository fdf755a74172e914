/*
 * Validity is given in whole hours, for resending the activation email.
 */
namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class SendeAktivierungsEmailErneutContext
    {
        public string Email { get; set; }

        public int RegistrierungsTokenGueltigkeitStunden { get; set; }
    }
}
