/*
 * Validity is in hours as a double, so 0.5 means thirty minutes.
 */
namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class PasswordZuruecksetztenEmailContext
    {
        public string Email { get; set; }

        public double PasswordResetTokenGueltigkeitStunden { get; set; }
    }
}
