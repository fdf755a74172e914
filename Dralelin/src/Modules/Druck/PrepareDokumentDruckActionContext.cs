using Briraria.Collections;
using Briraria.Storage;

namespace Dralelin.Modules.Druck {
    /// <summary>
    /// PrepareDokumentDruckActionContext
    /// </summary>
    public abstract class PrepareDokumentDruckActionContext : IXmlSerializerExtraTypeModule {
        /// <summary>
        /// Genutzer Templatetyp
        /// </summary>
        public DruckTemplateArt? DruckTemplateArt { get; set; }

        /// <summary>
        /// Genutzte Dokumentvorlage
        /// </summary>
        public int? DruckTemplateId { get; set; }

        /// <summary>
        /// Setze Druckstatus auf offen
        /// </summary>
        public bool SetzeDruckOffen { get; set; } = false;

        /// <summary>
        /// Filterliste für DruckTemplate
        /// </summary>
        public SerializableDictionary<string, string>? DruckTemplateFilters { get; set; }

        /// <inheritdoc/>
        public virtual void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register) {
            // Registers the actual subclass so that XML serialization through the base type can
            // handle derived contexts; overrides should call this base method.
            register.RegisterExtraType(typeof(PrepareDokumentDruckActionContext), GetType());
        }
    }
}
