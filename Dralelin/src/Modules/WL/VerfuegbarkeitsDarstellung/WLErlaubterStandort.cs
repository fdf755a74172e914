using System;
using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.TagVerwaltung;
using MessagePack;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung
{
    /// <summary>
    /// MessagePack keys start at 1. Their indices are the wire layout and must stay stable.
    /// </summary>
    [MessagePackObject]
    /// <summary>
    /// Stellt einen abweichenden Anmeldestandort für einen Fahrer dar
    /// </summary>
    public class WLErlaubterStandort : IEquatable<WLErlaubterStandort>
    {
        /// <summary>
        /// AccountId des Fühers
        /// </summary>
        [Key(1)]
        public required int AccountId { get; set; }

        /// <summary>
        /// Id des Standortes
        /// </summary>
        [Key(2)]
        public required string TagId { get; set; }

        /// <summary>
        /// Gibt an ob die Anmeldung an diesem Standort erlaubt ist
        /// </summary>
        [Key(3)]
        public required bool DienstAnmeldungErlaubt { get; set; }

        /// <summary>
        /// Gibt an ob die Abmeldung an diesem Standort erlaubt ist
        /// </summary>
        [Key(4)]
        public required bool DienstAbmeldungErlaubt { get; set; }

        /// <summary>
        /// Zusatz-Informationen
        /// </summary>
        [Key(5)]
        public string ZusatzInformationen { get; set; }

        #region Equality
        /// <summary>
        /// Tag is not part of Equals or GetHashCode, so two entries that differ only in Tag are
        /// equal.
        /// </summary>
        [Key(6)]
        public required NFCTag Tag { get; set; }

        /// <inheritdoc />
        public bool Equals(WLErlaubterStandort other)
        {
            return other != null
                   && AccountId == other.AccountId
                   && string.Equals(TagId, other.TagId, StringComparison.OrdinalIgnoreCase)
                   && DienstAnmeldungErlaubt == other.DienstAnmeldungErlaubt
                   && DienstAbmeldungErlaubt == other.DienstAbmeldungErlaubt
                   && string.Equals(ZusatzInformationen, other.ZusatzInformationen);
        }

        public override bool Equals(object obj) => Equals(obj as WLErlaubterStandort);

        /// <summary>
        /// Hashes the same fields that Equals compares. TagId is hashed case-insensitively.
        /// </summary>
        public override int GetHashCode()
        {
            var result = new HashCode();
            result.Add(AccountId);
            result.Add(TagId, StringComparer.OrdinalIgnoreCase);
            result.Add(DienstAnmeldungErlaubt);
            result.Add(DienstAbmeldungErlaubt);
            result.Add(ZusatzInformationen);

            return result.ToHashCode();
        }

        #endregion
    }
}
