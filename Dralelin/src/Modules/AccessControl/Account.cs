using System.Collections.Generic;
using System.Xml.Serialization;

using Briraria;

namespace Dralelin.Modules.AccessControl
{
    /// <summary>
    /// A user account: its client, department and user groups; the groups' permissions decide
    /// what the user may do.
    /// </summary>
    public sealed class Account : ICloner<Account>
    {
        public int Id { get; set; }

        public string AccountName { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        [XmlIgnore]
        public string FullName => $"{Vorname} {Nachname}";

        public string ExterneReferenzNummer { get; set; }

        public Mandant Mandant { get; set; }

        public Abteilung Abteilung { get; set; }

        public List<BenutzerGruppe> Gruppen { get; set; } = new List<BenutzerGruppe>();

        public int? MandantId { get; set; }

        public bool ChangePasswordAtNextLogin { get; set; }

        public DateTime? PasswortAblaufDatum { get; set; }

        /// <summary>
        /// Copies the client, the department and every group, so changes to the copy never reach
        /// this instance.
        /// </summary>
        public Account DeepClone()
        {
            return new Account
            {
                Id = Id,
                AccountName = AccountName,
                Vorname = Vorname,
                Nachname = Nachname,
                ExterneReferenzNummer = ExterneReferenzNummer,
                Mandant = Mandant?.Copy(),
                Abteilung = Abteilung?.DeepClone(),
                Gruppen = Gruppen?.ConvertAll(gruppe => gruppe.DeepClone()),
                MandantId = MandantId,
                ChangePasswordAtNextLogin = ChangePasswordAtNextLogin,
                PasswortAblaufDatum = PasswortAblaufDatum
            };
        }

        public Account Copy() => DeepClone();
    }
}
