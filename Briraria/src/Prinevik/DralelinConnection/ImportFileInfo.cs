using System;

namespace Prinevik.DralelinConnection
{
    /// <summary>
    /// Metadata for a file announced by the update service; size arrives as text and is parsed once
    /// here.
    /// </summary>
    public class ImportFileInfo
    {
        public string Name { get; private set; }
        public string? Extension { get; private set; }
        public string DralelinMD5 { get; private set; }
        public string? DralelinVersion { get; private set; }
        public long DralelinSize { get; private set; }
        public string Request { get; set; }
        public bool IsDelta { get; set; }
        public int? DeltaVersionsnummer { get; set; }

        /// <exception cref="System.FormatException"><paramref name="size"/> is not a valid representation of a 64-bit signed integer.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="size"/> is null.</exception>
        /// <exception cref="System.OverflowException"><paramref name="size"/> represents a number less than <see cref="long.MinValue"/> or greater than <see cref="long.MaxValue"/>.</exception>
        public ImportFileInfo(string name, string md5, string size, string request, string? extension, string? version)
        {
            this.Name = name;
            this.DralelinMD5 = md5;
            // Parses with the current culture and default number styles, so a value such as "1
            // 024" or "12.5" throws FormatException.
            this.DralelinSize = long.Parse(size);
            this.Request = request;

            // Null leaves the property at its default of null, so these checks have the same
            // effect as direct assignment.
            if (extension != null)
            {
                this.Extension = extension;
            }
                
            if (version != null)
            {
                this.DralelinVersion = version;
            }
        }
    }
}
