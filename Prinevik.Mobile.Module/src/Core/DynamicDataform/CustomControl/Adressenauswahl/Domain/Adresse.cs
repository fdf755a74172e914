/*
 * Plain address parts, each with a required Bezeichnung text; Land adds a required Land_Id and
 * HausnummerZusatz two optional suffixes.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain
{
    public sealed class Hausnummer
    {
        /// <summary>
        /// AutoCompleteTextToObjectConverter creates unmatched items with Activator.CreateInstance
        /// and sets the property named Bezeichnung by reflection, so renaming it leaves such new
        /// items without text.
        /// </summary>
        public required string Bezeichnung { get; set; }


    }

    public sealed class HausnummerZusatz
    {
        public required string Bezeichnung { get; set; }

        public string? HausnummerSuffix1 { get; set; }

        public string? HausnummerSuffix2 { get; set; }
    }

    public sealed class Land
    {
        public required string Land_Id { get; set; }
        public required string Bezeichnung { get; set; }
    }

    public sealed class Postleitzahl
    {
        public required string Bezeichnung { get; set; }
    }

    public sealed class Ort
    {
        public required string Bezeichnung { get; set; }
    }

    public sealed class Strasse
    {
        public required string Bezeichnung { get; set; }
    }
}
