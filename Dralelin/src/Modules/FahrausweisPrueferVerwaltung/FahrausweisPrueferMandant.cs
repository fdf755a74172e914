/*
 * Client entry with an id and a label. ToString and FullName both give "Bezeichnung - Id", for
 * example "Nord - 4"; a null label gives " - 4".
 */
namespace Dralelin.Modules.FahrausweisPrueferVerwaltung
{
    using System;

    [Serializable]
    public sealed class FahrausweisPrueferMandant
    {
        public string Id { get; set; }

        public string Bezeichnung { get; set; }

        public string FullName => ToString();

        public override string ToString()
        {
            return Bezeichnung + " - " + Id;
        }
    }
}
