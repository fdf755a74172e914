namespace Dralelin.Communication
{
    /// <summary>
    /// Kapselt die Settings zur Generierung einer Korrelations-ID. 
    /// </summary>
    public interface IDatabaseSessionGeneratorSettings
    {
        /// <summary>
        /// Gibt das Monolith-Modul an für die die Aktion erfolgt. 
        /// </summary>
        DralelinModule DralelinModule { get; set; }
        
        /// <summary>
        /// Gibt die Mandanten-ID an für die die Aktion erfolgt.
        /// </summary>
        int MandantId { get; set; }
    }
}
