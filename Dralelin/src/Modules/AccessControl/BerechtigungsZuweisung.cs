/*
 * Assigns a list of permission ids to one group by its id; the constructor starts the list empty
 * rather than null.
 */
using System.Collections.Generic;

namespace Dralelin.Modules.AccessControl
{
    public sealed class BerechtigungsZuweisung
    {
        public BerechtigungsZuweisung()
        {
            this.Berechtigungen = new List<int>();
        }

        public int GruppeId { get; set; }

        public List<int> Berechtigungen { get; set; }
    }
}
