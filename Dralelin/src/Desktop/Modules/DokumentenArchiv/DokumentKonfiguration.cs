/*
 * Holds the MergeField array for a document configuration. The array is null until it is set.
 */
using Dralelin.Modules.DokumentenArchiv;
using Dralelin.Modules.DokumentenArchiv.Config;

namespace Dralelin.Desktop.Modules.DokumentenArchiv
{
    public sealed class DokumentKonfiguration
    {
        public MergeField[] MergeFields { get; set; } = default!;
    }
}
