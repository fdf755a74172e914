using System.ComponentModel.DataAnnotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account
{
    using Briraria.Domain.Annotations;

    /// <summary>
    /// Context zum Herstellen einer Verknüpfung zwischen einem Account mit einem Kunden auf Grundlage eines Registrierungs-Codes
    /// </summary>
    public sealed record AboOnlineAppVerknuepfungAccountKundeContext
    {
        /// <summary>
        /// Registrierungs-Code, über den der Kunde ermittelt wird
        /// </summary>
        [LocalizedStringLength(255, MinimumLength = 1)]
        public required string RegistrierungsCode { get; init; }

        /// <summary>
        /// Id des Mandanten, für den auf den Kunden-Datensatz gesucht wird. Bei mehreren Übereinstimmungen der Verknüpfung kann nur ein Kunde verknüpft werden.
        /// </summary>
        [Range(1, int.MaxValue)]
        public required int MandantId { get; init; }
    }
}
