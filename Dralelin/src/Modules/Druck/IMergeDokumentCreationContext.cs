namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// The constraint limits the context to types derived from BaseMergeDokument.
    /// </summary>
    public interface IMergeDokumentCreationContext<TMergeDokument> where TMergeDokument : BaseMergeDokument
    {
        /// <summary>
        ///     Referenz auf Druckvorlage aus der das MergeDokument ursprünglich erstellt wurde.
        /// </summary>
        DruckTemplateArt DruckTemplateArt { get; set; }
    }
}
