/*
 * Holds one account's list-row data for MessagePack transfer and UI binding, adding person,
 * MandantId, validity, group and web-account fields to the OverviewModel base. Serialized members
 * use keys from 100 upward, while the IgnoreMember properties are derived from the stored fields
 * on each read. Equality rests on Id alone. DeepClone copies every field including the base ones,
 * builds a new UniqueIdentifier and a new group list of cloned entries, and calls DeepClone on
 * WebAccountData.
 */
using Dralelin.Modules.AccessControl;
using Dralelin.Modules.AccessControl.Web;
using Briraria;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Beschreibungsmodel für Zugangsberechtigungen
    /// </summary>
    [MessagePackObject]
    public sealed class AccountOverviewModel : OverviewModel, Briraria.Domain.IIdentifyable<int>, IEquatable<AccountOverviewModel>, ICloner<AccountOverviewModel>
    {
        #region Eigenschaften und MessagePack-Key-Constants

        /// <summary>
        /// Gibt an, ob der Account zeitlich gültig ist (anhand von GueltigAb und GueltigBis).
        /// </summary>
        /// <value><c>true</c> wenn der Account zeitlich gültig ist; andernfalls, <c>false</c>.</value>
        [IgnoreMember]
        public bool ZeitlichGueltig
        {
            // Open bounds are widened, so a missing GueltigAb becomes DateTime.MinValue and a
            // missing GueltigBis becomes DateTime.MaxValue, and an account with neither date is
            // always valid. Both bounds are inclusive and are compared with the local time
            // including the time of day. For example, a GueltigBis holding only a date (midnight)
            // ends validity at the start of that day.
            get
            {
                var heute = DateTime.Now;
                var gueltigAb = this.GueltigAb ?? DateTime.MinValue;
                var gueltigBis = this.GueltigBis ?? DateTime.MaxValue;

                return heute >= gueltigAb && heute <= gueltigBis;
            }
        }

        [IgnoreMember]
        public string PatrisGruppe
        {
            // Returns the Bezeichnung of the first group whose Quelle is BSCreationSource.Patris,
            // or an empty string when none matches. It throws if Gruppen has been set to null.
            get { return Gruppen.Find(g => g.Quelle == BSCreationSource.Patris)?.Bezeichnung ?? String.Empty; }
        }

        /// <summary>
        /// Formatierter Gueltig-Ab-Wert für Bindings.
        /// </summary>
        [IgnoreMember]
        public string GueltigAbDisplay
        {
            // Returns an empty string for a missing date. Otherwise it returns only the date part,
            // formatted with the current culture's short date pattern. GueltigBisDisplay works the
            // same way.
            get { return GueltigAb == null ? String.Empty : GueltigAb.Value.ToShortDateString(); }
        }

        /// <summary>
        /// Formatierter Gueltig-Bis-Wert für Bindings.
        /// </summary>
        [IgnoreMember]
        public string GueltigBisDisplay
        {
            get { return GueltigBis == null ? String.Empty : GueltigBis.Value.ToShortDateString(); }
        }

        /// <summary>
        /// Keys start at 100 so they stay apart from the base class keys 0 to 4. Renumbering a key
        /// stops data written with the old number from being read into this member.
        /// </summary>
        [Key(100)]
        [Display(AutoGenerateField = false)]
        public int Id { get; set; }

        [Key(101)]
        [Display(AutoGenerateField = true)]
        public string Vorname { get; set; }

        [Key(102)]
        [Display(AutoGenerateField = true)]
        public string Nachname { get; set; }

        [Key(103)]
        public string PersonalNummer { get; set; }

        [Key(104)]
        public string Standort { get; set; }

        [Key(105)]
        [Display(Name = "Benutzer-ID", AutoGenerateField = true)]
        public string AccountName { get; set; }

        [Key(106)]
        public int MandantId { get; set; }

        [Key(107)]
        public int BuchungskreisId { get; set; }

        [Key(108)]
        public bool Aktiv { get; set; }

        [Key(109)]
        public DateTime? GueltigAb { get; set; }

        [Key(110)]
        public DateTime? GueltigBis { get; set; }

        [Key(111)]
        public int? AccountKundeKundennummer { get; set; }

        [Key(112)]
        public BSCreationSource Quelle { get; set; }

        [Key(113)]
        public string ExterneReferenzNummer { get; set; }

        /// <summary>
        /// Each entry's Quelle decides whether it can supply PatrisGruppe.
        /// </summary>
        [Key(114)]
        public List<BenutzerGruppeOverviewModel> Gruppen { get; set; }

        [Key(115)]
        public WebAccountData WebAccountData { get; set; }

        [Key(116)]
        public string AktiveVertragsNummer { get; set; }

        [Key(117)]
        public DateTime? AccountErzeugungsDatum { get; set; }

        [Key(118)]
        public int? Kundennummer { get; set; }

        [Key(119)]
        public DateTime? Geburtsdatum { get; set; }

        [Key(120)]
        public string Plz { get; set; }

        [Key(121)]
        public string Ort { get; set; }

        #endregion

        /// <summary>
        /// Initialisiert eine neue Instanz von AccountOverviewModel.
        /// </summary>
        public AccountOverviewModel()
        {
            // Starting with an empty list lets PatrisGruppe and DeepClone use Gruppen without a
            // null check.
            Gruppen = new List<BenutzerGruppeOverviewModel>();
        }

        #region IEquatable<AccountOverviewModel>

        /// <summary>
        /// Vergleicht zwei Instanzen von <see cref="AccountOverviewModel">AccountOverviewModel</see> miteiander, in dem die IDs verglichen werden.
        /// </summary>
        /// <param name="other">Das andere zu vergleichende <see cref="AccountOverviewModel">AccountOverviewModel</see> Objekt</param>
        /// <returns> <c>true</c> wenn die Id's gleich sind, ansonsten <c>false</c>.</returns>
        public bool Equals(AccountOverviewModel other)
        {
            // Only Id is compared, so two rows with different names but the same Id are equal. A
            // null other yields false.
            return other != null && Id == other.Id;
        }

        #endregion

        /// <summary>
        /// Clones the whole object graph
        /// </summary>
        /// <returns>Returns a new <see cref="AccountOverviewModel"/></returns>
        public AccountOverviewModel DeepClone()
        {
            // Every member, the base class members included, is copied. Throws if Gruppen is null.
            return new AccountOverviewModel
            {
                #region Props

                UniqueIdentifier = this.UniqueIdentifier == null ? null : new MandantenSeparatedAccountIdentifier { AccountName = this.UniqueIdentifier.AccountName, MandantId = this.UniqueIdentifier.MandantId },
                UIIdentifier = this.UIIdentifier,
                UniqueIdentifierCrossingWithCurrentItem = this.UniqueIdentifierCrossingWithCurrentItem,
                IsReadOnly = this.IsReadOnly,
                Geloescht = this.Geloescht,
                Id = this.Id,
                Vorname = this.Vorname,
                Nachname = this.Nachname,
                PersonalNummer = this.PersonalNummer,
                Standort = this.Standort,
                AccountName = this.AccountName,
                MandantId = this.MandantId,
                BuchungskreisId = this.BuchungskreisId,
                Aktiv = this.Aktiv,
                GueltigAb = this.GueltigAb,
                GueltigBis = this.GueltigBis,
                AccountKundeKundennummer = this.AccountKundeKundennummer,
                Quelle = this.Quelle,
                ExterneReferenzNummer = this.ExterneReferenzNummer,
                AktiveVertragsNummer = this.AktiveVertragsNummer,
                AccountErzeugungsDatum = this.AccountErzeugungsDatum,
                Kundennummer = this.Kundennummer,
                Geburtsdatum = this.Geburtsdatum,
                Plz = this.Plz,
                Ort = this.Ort,

                #endregion

                Gruppen = this.Gruppen.ConvertAll(gruppe => gruppe.DeepClone()),
                WebAccountData = this.WebAccountData?.DeepClone()
            };
        }

        /// <summary>
        /// Formats as "Vorname Nachname (AccountName)". Null parts become empty, so a null Vorname
        /// gives a leading space.
        /// </summary>
        public override string ToString()
        {
            return $"{Vorname} {Nachname} ({AccountName})";
        }
    }
}
