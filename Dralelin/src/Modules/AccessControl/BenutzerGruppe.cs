using System;
using System.Collections.Generic;
using System.Linq;

using Dralelin.AccessControl;

using Briraria;

namespace Dralelin.Modules.AccessControl
{
    /// <summary>
    /// A user group and the permissions it grants to its accounts.
    /// </summary>
    public sealed class BenutzerGruppe : ICloner<BenutzerGruppe>, IEquatable<BenutzerGruppe>
    {
        public int Id { get; set; }

        public string Bezeichnung { get; set; }

        public List<Berechtigung> Berechtigungen { get; set; } = new List<Berechtigung>();

        public BenutzerGruppe DeepClone()
        {
            return new BenutzerGruppe
            {
                Id = Id,
                Bezeichnung = Bezeichnung,
                Berechtigungen = Berechtigungen?.ConvertAll(berechtigung => berechtigung.DeepClone())
            };
        }

        public override bool Equals(object obj) => Equals(obj as BenutzerGruppe);

        /// <summary>
        /// Compares Id, Bezeichnung and the permissions in order; a null permission list equals only a
        /// null list.
        /// </summary>
        public bool Equals(BenutzerGruppe other)
            => other != null
               && Id == other.Id
               && Bezeichnung == other.Bezeichnung
               && (Berechtigungen == other.Berechtigungen
                   || (Berechtigungen != null && other.Berechtigungen != null && Berechtigungen.SequenceEqual(other.Berechtigungen)));

        public override int GetHashCode() => HashCode.Combine(Id, Bezeichnung);
    }
}
