using System.Xml.Serialization;
using Briraria;

using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// DruckTemplateOverview
    /// </summary>
    public sealed class DruckTemplateOverview : CodeLongTextEntity<int>
    {
        #region Properties

        /// <summary>
        /// Art der Vorlage
        /// </summary>
        public DruckTemplateArt TemplateArt { get; set; }

        /// <summary>
        /// Ist Werbeanschreiben
        /// </summary>
        public bool IstWerbeanschreiben { get; set; }

        /// <summary>
        /// Bezeichnung der Art der Vorlage
        /// </summary>
        [XmlIgnore]
        public string? TemplateArtBeschreibung => EnumCodeLongTextAttribute.GetLongText(TemplateArt);

        #endregion
    }
}
