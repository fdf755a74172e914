/*
 * One file in a file list: its name, a request string, an Md5 text, a long size and two version
 * strings.
 */
namespace Dralelin.Modules.FileListRequest
{
    public sealed class FileListEntry
    {
        public string FileName { get; set; }

        public string Request { get; set; }

        public string Md5 { get; set; }

        public long Size { get; set; }

        public string VersionNumber { get; set; }

        public string FileVersion { get; set; }
    }
}
