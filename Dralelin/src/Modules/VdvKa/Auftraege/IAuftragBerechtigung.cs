namespace Dralelin.Modules.VdvKa.Auftraege
{
    /// <summary>
    /// Dient zur Erkennung von Auftragen, für die eine Berechtigung nötig ist.
    /// </summary>
    public interface IAuftragBerechtigung
    {
        /// <summary>
        /// Required by jobs that need an entitlement; product number and product organisation id
        /// belong with the entitlement number.
        /// </summary>
        int BerechtigungKvpId { get; set; }

        long BerechtigungNummer { get; set; }

        byte BerSynchronNummer { get; set; }

        int ProduktNummer { get; set; }

        long ProduktOrganisationId { get; set; }
    }
}
