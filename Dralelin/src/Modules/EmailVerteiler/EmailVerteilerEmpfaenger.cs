using System;
using System.Collections.Generic;
// ReSharper disable once CheckNamespace
namespace Dralelin.Modules.EmailVerteiler
{
    /// <summary>
    /// DTO klasse für ein EmailVerteilerEmpfaenger
    /// </summary>
    public sealed class EmailVerteilerEmpfaenger : Briraria.ICloner<EmailVerteilerEmpfaenger>, IEquatable<EmailVerteilerEmpfaenger>
    {
        /// <inheritdoc />
        public int? AccountId { get; set; }

        /// <inheritdoc />
        public int? GeschaeftsPartnerId { get; set; }

        /// <inheritdoc />
        public int? MandantId { get; set; }

        /// <inheritdoc />
        public int? BuchungsKreisId { get; set; }

        /// <inheritdoc />
        public string? DisplayName { get; set; }

        /// <inheritdoc />
        public string? EmailAdress { get; set; }

        /// <inheritdoc />
        public string? Vorname { get; set; }

        /// <inheritdoc />
        public string? Nachname { get; set; }

        /// <inheritdoc />
        public EmailVerteilerEmpfaenger DeepClone()
        {
            // All members are value types or strings, so copying them field by field gives a fully
            // independent copy.
            return new EmailVerteilerEmpfaenger
            {
                AccountId = AccountId,
                GeschaeftsPartnerId = GeschaeftsPartnerId,
                MandantId = MandantId,
                BuchungsKreisId = BuchungsKreisId,
                DisplayName = DisplayName,
                EmailAdress = EmailAdress,
                Vorname = Vorname,
                Nachname = Nachname
            };
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as EmailVerteilerEmpfaenger);
        }

        /// <summary>
        /// Vergleicht diesen EmailVerteilerEmpfaenger mit einem anderen EmailVerteilerEmpfaenger.
        /// </summary>
        /// <param name="empfaenger">Das andere EmailVerteilerEmpfaenger Objekt, mit dem verglichen wird.</param>
        /// <returns>true, wenn alle Felder gleich sind, andernfalls false.</returns>
        public bool Equals(EmailVerteilerEmpfaenger? empfaenger)
        {
            // Every field must match, and the strings are compared case-sensitively, so two
            // addresses that differ only in case are different recipients.
            return empfaenger is not null &&
                   AccountId == empfaenger.AccountId &&
                   GeschaeftsPartnerId == empfaenger.GeschaeftsPartnerId &&
                   MandantId == empfaenger.MandantId &&
                   BuchungsKreisId == empfaenger.BuchungsKreisId &&
                   DisplayName == empfaenger.DisplayName &&
                   EmailAdress == empfaenger.EmailAdress &&
                   Vorname == empfaenger.Vorname &&
                   Nachname == empfaenger.Nachname;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Uses the same eight fields as Equals, which keeps equal recipients in the same hash
            // bucket.
            return HashCode.Combine(AccountId, GeschaeftsPartnerId, MandantId, BuchungsKreisId, DisplayName, EmailAdress, Vorname, Nachname);
        }
        /// <summary>
        /// Vergleicht zwei Instanzen der EmailVerteilerEmpfaenger auf Gleichheit.
        /// </summary>
        /// <param name="left">Das linke Objekt.</param>
        /// <param name="right">Das rechte Objekt.</param>
        /// <returns>True, wenn die Objekte gleich sind, andernfalls false.</returns>
        public static bool operator ==(EmailVerteilerEmpfaenger left, EmailVerteilerEmpfaenger right) => EqualityComparer<EmailVerteilerEmpfaenger>.Default.Equals(left, right);

        /// <summary>
        /// Vergleicht zwei Instanzen der EmailVerteilerEmpfaenger auf Ungleichheit.
        /// </summary>
        /// <param name="left">Das linke Objekt.</param>
        /// <param name="right">Das rechte Objekt.</param>
        /// <returns>True, wenn die Objekte ungleich sind, andernfalls false.</returns>
        public static bool operator !=(EmailVerteilerEmpfaenger left, EmailVerteilerEmpfaenger right) => !(left == right);
    }
}
