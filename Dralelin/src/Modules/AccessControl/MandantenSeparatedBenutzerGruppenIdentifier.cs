/*
 * Identifies a user group by its description within a tenant; ToString writes both parts for
 * display.
 */
namespace Dralelin.Modules.AccessControl
{
    public sealed class MandantenSeparatedBenutzerGruppenIdentifier
    {
        public string GruppenBezeichnung { get; set; }
        public int MandantId { get; set; }

        public override string ToString() {
            return $"Gruppe: {GruppenBezeichnung} Mandant: {MandantId}";
        }
    }
}
