using Dralelin.Infrastructure.Database.UnitOfWork;

namespace Dralelin.Communication
{
    /// <summary>
    /// Der <see cref="ICorrelationIdGenerator"/>-Dienst stellt die Generierung einer Korrelations-ID sicher.
    /// </summary>
    public interface ICorrelationIdGenerator
    {
        /// <summary>
        /// Erstellt einen "eindeutigen" Korrelations-ID.
        /// </summary>
        /// <returns>A <see cref="string"/> mit einem "eindeutigen" Korrelations-ID</returns>
        string GenerateCorrelationId();

        /// <summary>
        /// Erstellt einen "eindeutigen" Korrelations-ID.
        /// </summary>
        /// <param name="context">Die GenerationParameter.</param>
        /// <returns>A <see cref="string"/> mit einem "eindeutigen" Korrelations-ID</returns>
        string GenerateCorrelationId(IDatabaseSessionContext context);
    }
}
