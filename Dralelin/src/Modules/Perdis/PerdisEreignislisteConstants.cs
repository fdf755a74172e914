namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Konstanten für Ereignisliste bei Perdis-Schnittstellen
    /// </summary>
    public static class PerdisEreignislisteConstants
    {
        /// <summary>
        /// Name des Ereignislisteneintrags, der für die Mitarbeiternummer steht.
        /// </summary>
        public const string EmployeeNumber = "EmployeeNumber";

        /// <summary>
        /// Name des Ereignislisteneintrags, der für die Dienst-Id steht.
        /// </summary>
        public const string DienstId = "DienstId";
    }
}
