namespace Dralelin.Modules.PrintLayout
{
    /// <summary>
    /// Aufzählung der Umgebungstypen
    /// </summary>
    public enum UmgebungTyp
    {
        /// <summary>
        /// Umgebungstyp ist ein mobiles Terminal (MPOS)
        /// </summary>
        MobilesTerminal = 1,

        /// <summary>
        /// Umgebungsttyp ist ein Fahrscheindrucker in einer Kassa
        /// </summary>
        Kassa = 2
    }
}
