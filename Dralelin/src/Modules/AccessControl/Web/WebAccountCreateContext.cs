/*
 * Input for creating a web account. Every property except ExterneReferenzNummer is required, so an
 * object initializer must set each of them. MandantId selects the tenant and WebGruppeBezeichnung
 * names the group to assign.
 */
namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class WebAccountCreateContext
    {
        public required string Email { get; set; }

        public required string Vorname { get; set; }

        public required string Nachname { get; set; }

        public required string Password { get; set; }

        public required int MandantId { get; set; }

        /// <summary>
        /// Gruppe in der Account dem Account zugwiesen werden sollte.
        /// </summary>
        public required string WebGruppeBezeichnung { get; set; }

        public required int RegistrierungsTokenGueltigkeitStunden { get; set; }

        public string ExterneReferenzNummer { get; set; }
    }
}
