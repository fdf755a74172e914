/*
 * Describes a server file list: the server time, an integer client id, a version string and an
 * array of file entries.
 */
namespace Dralelin.Modules.FileListRequest
{
    using System;

    public sealed class FileList
    {
        public DateTime ServerTime { get; set; }

        public int MandantId { get; set; }

        public string ServerVersion { get; set; }

        public FileListEntry[] Entries { get; set; }
    }
}
