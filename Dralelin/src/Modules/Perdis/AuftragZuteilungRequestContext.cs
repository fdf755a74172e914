namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Groups all allocation requests that belong to one shift.
    /// </summary>
    public sealed class AuftragZuteilungRequestContext
    {
        public Dienst Dienst { get; set; }

        public AuftragsZuteilungsAnfrage[] AuftragsZuteilungsAnfragen { get; set; }
    }
}
