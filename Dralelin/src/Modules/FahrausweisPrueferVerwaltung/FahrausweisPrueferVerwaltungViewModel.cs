/*
 * Bundles a read timestamp with the inspector and client lists. The constructor creates both lists
 * empty, so callers can add items at once without null checks, unless a setter later assigns null.
 */
namespace Dralelin.Modules.FahrausweisPrueferVerwaltung
{
    using System;
    using System.Collections.Generic;

    public sealed class FahrausweisPrueferVerwaltungViewModel
    {
        public DateTime ReadTime { get; set; }

        public List<FahrausweisPruefer> FahrausweisPruefer { get; set; }

        public List<FahrausweisPrueferMandant> Mandanten { get; set; }

        public FahrausweisPrueferVerwaltungViewModel()
        {
            FahrausweisPruefer = [];
            Mandanten = [];
        }
    }
}
