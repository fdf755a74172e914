using System;

namespace Dralelin.Modules.TelviliaErhebung.Requests
{
    /// <summary>
    /// Request um einen laufenden Export zu stoppen.
    /// </summary>
    public sealed class StopExportRequest
    {
        /// <summary>
        /// ID des Exports.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StopExportRequest"/> class.
        /// </summary>
        public StopExportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StopExportRequest"/> class.
        /// </summary>
        /// <param name="id">ID des Exports.</param>
        public StopExportRequest(Guid id)
        {
            // Only sets the id. The parameterless constructor leaves Id as Guid.Empty.
            Id = id;
        }
    }
}
