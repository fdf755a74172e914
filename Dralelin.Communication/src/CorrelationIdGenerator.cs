using System;
using Dralelin.Infrastructure.Database.UnitOfWork;

namespace Dralelin.Communication
{
    /// <summary>
    /// Generate a CorrelationId
    /// </summary>
    public sealed class CorrelationIdGenerator : ICorrelationIdGenerator
    {
        /// <summary>
        /// Generates a new CorrelationId String <see cref="Guid"/>.
        /// </summary>
        public string GenerateCorrelationId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Generates a new CorrelationId String <see cref="Guid"/>.
        /// </summary>
        public string GenerateCorrelationId(IDatabaseSessionContext context)
        {
            return this.GenerateCorrelationId();
        }
    }
}
