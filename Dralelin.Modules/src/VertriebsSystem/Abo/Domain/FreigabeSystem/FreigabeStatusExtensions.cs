namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    /// <summary>
    /// Extension methods for FreigabeStatus.
    /// </summary>
    public static class FreigabeStatusExtensions
    {
        /// <summary>
        /// Checks if the status requires a FreigabeNchweisCheck.
        /// </summary>
        public static bool BenoetigtFreigabeNachweisCheck(this FreigabeStatus status)
        {
            // Only Genehmigt needs the check; every other status returns false.
            return status == FreigabeStatus.Genehmigt;
        }
    }
}
