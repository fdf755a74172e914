using System;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account
{
    using Briraria.Domain.Annotations;

    /// <summary>
    /// Context zum Registrieren eines Accounts am Abo-Online-Portal
    /// </summary>
    public sealed record AboOnlineAppRegistrierungContext
    {
        /// <summary>
        /// E-Mail-Adresse des Accounts
        /// </summary>
        [LocalizedStringLength(50, MinimumLength = 1)]
        public required string Email { get; init; }

        /// <summary>
        /// Vorname
        /// </summary>
        [LocalizedStringLength(50, MinimumLength = 1)]
        public required string Vorname { get; init; }

        /// <summary>
        /// Nachname
        /// </summary>
        [LocalizedStringLength(50, MinimumLength = 1)]
        public required string Nachname { get; init; }

        /// <summary>
        /// Passwort des Accounts
        /// </summary>
        [LocalizedStringLength(255, MinimumLength = 1)]
        public required string Passwort { get; init; }

        /// <summary>
        /// Id des Mandanten, für den der Account registriert wird
        /// </summary>
        [Range(1, int.MaxValue)]
        public int MandantId { get; init; }
    }
}
