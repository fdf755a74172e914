namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class WebAccountCreateExistingContext
    {
        /// <summary>
        /// Gives an existing account web access instead of creating a new account.
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// Gruppe in der Account dem Account zugwiesen werden sollte.
        /// </summary>
        public string WebGruppeBezeichnung { get; set; }

        /// <summary>
        /// Validity of the registration token, in whole hours.
        /// </summary>
        public int RegistrierungsTokenGueltigkeitStunden { get; set; }
    }
}
