using System.Collections.Generic;
namespace Dralelin.Modules.Druck {
    /// <summary>
    /// RequestContext for Get DruckTemplate
    /// </summary>
    public sealed class GetDruckTemplateRequestContext {
        /// <summary>
        /// MandantId
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Art der Vorlage
        /// </summary>
        public DruckTemplateArt TemplateArt { get; set; }

        /// <summary>
        /// Filterliste
        /// </summary>
        public KeyValuePair<string, string>[]? Filters { get; set; }
    }
}
