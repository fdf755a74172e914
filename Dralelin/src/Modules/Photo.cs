/*
 * A stored image with pixel size, format and raw bytes; Extension derives a file suffix from
 * Format.
 */
using System;

namespace Dralelin.Modules
{
    public sealed class Photo
    {
        public ushort Width { get; set; }
        public ushort Height { get; set; }
        public PhotoFormat Format { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// Extension returns the file extension without the dot, e.g. png or jpg
        /// </summary>
        public string Extension
        {
            get
            {
                // Any Format value not listed, including an undefined number cast from a stored
                // byte, yields an empty string.
                switch (Format)
                {
                    case PhotoFormat.Bmp:
                        return "bmp";

                    case PhotoFormat.Png:
                        return "png";

                    case PhotoFormat.Gif:
                        return "gif";

                    case PhotoFormat.Jpeg:
                        return "jpg";

                    default:
                        return String.Empty;
                }
            }
        }
    }
}
