using System;

namespace Dralelin.Modules.TelviliaErhebung.Requests
{
    /// <summary>
    ///     Request zum Löschen eines Exports.
    /// </summary>
    public sealed class DeleteExportRequest
    {
        /// <summary>
        ///     Id des Exports.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Legt eine neue Instanz der <see cref="DeleteExportRequest"/> class.
        /// </summary>
        public DeleteExportRequest()
        {
        }

        /// <summary>
        /// Legt eine neue Instanz der <see cref="DeleteExportRequest"/> class.
        /// </summary>
        /// <param name="id">Id des Exports.</param>
        public DeleteExportRequest(Guid id)
        {
            // Only sets the id. The parameterless constructor leaves Id as Guid.Empty.
            Id = id;
        }
    }
}
