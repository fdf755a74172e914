namespace Dralelin.Communication
{
    /// <summary>
    /// Wird benötigt um in das ILogMessage einen sitzungsbezogene Id einzufügen.
    /// </summary>
    public interface IDatabaseSessionCorrelationIdGenerator : ICorrelationIdGenerator
    {
        /// <summary>
        /// Kapselt die Generations-Parameter.
        /// </summary>
        IDatabaseSessionGeneratorSettings Settings { get; set; }
    }
}
