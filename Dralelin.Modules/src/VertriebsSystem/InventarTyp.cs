using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.VertriebsSystem
{
    /// <summary>
    /// Inventartypen. Diese werden im RBP, Akzeptanzmodul und bei Orgstämmen verwendet.
    /// </summary>
    [Table("VTS_InventarTyp")]
    public sealed class InventarTyp : DbEntity<int>, ICodeLongTextEntity<int>
    {
        #region Eigenschaften

        /// <summary>
        /// Markiert die eindeutige Id des Inventartyps.
        /// </summary>
        [LocalizedRequired]
        [Display(Name = "Id")]
        [Column("InventarTyp_Id")]
        public int InventarTypId { get; set; }

        /// <summary>
        /// Markiert die zugehörige Unternehmenseinheit.
        /// </summary>
        [LocalizedRequired]
        [Column("Mandant_Id")]
        [Display(AutoGenerateField = false)]
        public int MandantId { get; set; }

        /// <summary>
        /// Inventartyp.
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(200, MinimumLength = 2)]
        public string Bezeichnung { get; set; } = string.Empty;

        /// <summary>
        /// Inventartyp.
        /// </summary>
        [NotMapped]
        [Display(AutoGenerateField = false)]
        public int Code
        {
            // Code is another name for InventarTypId; setting either one changes both.
            get => InventarTypId;
            set => InventarTypId = value;
        }

        /// <summary>
        /// Bezeichnung des Inventartyps.
        /// </summary>
        [NotMapped]
        [Display(AutoGenerateField = false)]
        public string Description
        {
            // Description is another name for Bezeichnung; setting either one changes both.
            get => Bezeichnung;
            set => Bezeichnung = value;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Liefert den eindeutigen Schlüssel des Inventartyps.
        /// </summary>
        /// <returns>die Id des Inventartyps.</returns>
        public override int GetId() => InventarTypId;

        /// <summary>
        /// Erstellt eine String-Repräsentation des Inventartyps für die UI.
        /// </summary>
        /// <returns>Den für die UI brauchbaren Text</returns>
        public override string ToString()
        {
            // Bezeichnung is initialised to an empty string, so Description is null only if null
            // is assigned later. An empty Bezeichnung still prints the id, for example "7 - ".
            return Description is null
                       ? string.Empty
                       : $"{Code} - {Description}";
        }
        #endregion
    }
}
