/*
 * Plain holder for a local file path, its size and an identifier.
 */
namespace Prinevik.DralelinConnection
{
    public class ExportFileInfo
    {
        public string? LocalPath { get; set; }
        public long Size { get; set; }
        public string? Identifier { get; set; } 
    }
}
