namespace Dralelin.Modules.VdvKa.Auftraege
{
    /// <summary>
    /// Dient zur Erkennung von Auftragen, für die eine Applikation nötig ist.
    /// </summary>
    public interface IAuftragApplikation
    {
        /// <summary>
        /// Required by jobs that need an application; the application is identified together with
        /// the synchronisation number and the instance number.
        /// </summary>
        int AppKvpId { get; set; }

        int AppSynchronNummer { get; set; }

        long NmAppInstanznummer { get; set; }
    }
}
