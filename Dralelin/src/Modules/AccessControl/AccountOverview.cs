namespace Dralelin.Modules.AccessControl
{
    /// <summary>
    /// Short description of an account, e.g. the one that created a document.
    /// </summary>
    public sealed class AccountOverview : IAccountOverview
    {
        public int Id { get; set; }

        public string AccountName { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string DisplayName => $"{Vorname} {Nachname} ({AccountName})";
    }
}
