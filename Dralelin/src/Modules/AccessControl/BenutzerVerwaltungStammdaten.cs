/*
 * Holds the user groups and departments together as one set of user-management master data.
 */
using System.Collections.Generic;

namespace Dralelin.Modules.AccessControl
{
    public sealed class BenutzerVerwaltungStammdaten
    {
        public List<BenutzerGruppe> BenutzerGruppen { get; set; }

        public List<Abteilung> Abteilungen { get; set; }
    }
}
