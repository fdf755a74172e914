using System;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung
{
    /// <summary>
    /// Der Kontext der Übernahme
    /// </summary>
    public sealed class GroupParticipationContext
    {
        /// <summary>
        /// Die Id des Tags, der im permanenten Kontext verarbeitet wurde
        /// </summary>
        public string TagId { get; set; }

        /// <summary>
        /// Die Seriennummer des MTs
        /// </summary>
        public string MtSerialNumber { get; set; }

        /// <summary>
        /// Indiziert, ob der Fahrer der Gruppenführer der Gruppe ist, wenn dem zweiten Benutzer ein Gruppenführungstag gehört
        /// </summary>
        public bool IstMTGruppenFuehrer { get; set; }

        /// <summary>
        /// Die Verfügbarkeitsgruppe
        /// </summary>
        public VDGroup Gruppe { get; set; }

        /// <summary>
        /// Der Account, der die Übernahme tätigen will
        /// </summary>
        public GroupParticipationAccount Account { get; set; }

        /// <summary>
        /// Der Status, der durch die Übernahme ausgelöst werden soll
        /// </summary>
        public GruppenStatus Status { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            var gruppe = Gruppe is not null ? $"Kategorie {Gruppe.KategorieId} - Bezeichnung {Gruppe.Bezeichnung}" : "N/A";
            var dienststelle = Account?.Dienststelle?.Bezeichnung ?? "N/A";
            string account = Account is not null
                                 ? $"Id {Account.AccountId} - Personalnummer {Account.PersonalNummer} - Dienststelle {dienststelle}"
                                 : "N/A";

            return $"TagId: {TagId} - MtSerialNumber: {MtSerialNumber} - Status: {Status}" + Environment.NewLine +
                   "Gruppe: " + gruppe + Environment.NewLine +
                   "Account: " + account;
        }
    }
}
