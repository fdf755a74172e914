/*
 * Export target: FTP, which is value 0 and the default, or a directory.
 */
namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    public enum VdvExportZiel
    {
        FTP,
        Verzeichnis
    }
}
