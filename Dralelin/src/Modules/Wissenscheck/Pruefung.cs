/*
 * Holds one exam of a question package, with its titles, start and end and the accounts as
 * strings. The class is not sealed so that PruefungZugewiesen can extend it; Accounts starts null.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Wissenscheck
{
    public class Pruefung : DbEntity
    {
        #region Public Properties

        public int Id { get; set; }

        public int FragenpaketId { get; set; }

        public string FragenpaketTitel { get; set; }
        public string FragenpaketInternerTitel { get; set; }

        public DateTime Start { get; set; }

        public DateTime Ende  { get; set; }

        public List<string> Accounts { get; set; }

        #endregion
    }
}
