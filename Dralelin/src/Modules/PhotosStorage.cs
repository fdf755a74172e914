/*
 * Reads a list of photos from a versioned binary blob. The layout is a UInt32 magic value, a
 * version byte, an Int32 count, then for each photo two UInt16 sizes, a format byte, an Int32
 * length and the raw bytes. BinaryReader reads these little-endian. Malformed headers raise
 * ArgumentException, and input that ends early raises EndOfStreamException from the reader.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dralelin.Modules
{
    public static class PhotosStorage
    {
        private const uint MagicValue = ('S' << 24) | ('P' << 16) | ('H' << 8) | ('O' << 0);
        private const byte FileVersion = 3;
        /// <summary>
        /// 2 + 2 + 1 + 4 = 9 bytes: the fixed part read before each photo's data.
        /// </summary>
        private const int PhotoHeaderSize = sizeof(ushort) + sizeof(ushort) + sizeof(byte) + sizeof(int);

        /// <summary>
        /// The input is Base64 text, not hex, despite the parameter name. Invalid Base64 throws
        /// FormatException, and an empty string yields an empty list.
        /// </summary>
        public static IList<Photo> DeserializeFromBase64String(string hexData)
        {
            return Deserialize(Convert.FromBase64String(hexData));
        }

        public static IList<Photo> Deserialize(byte[] data)
        {
            if (data is null || data.Length == 0)
            {
                // Both returned arrays are fixed-size, so calling Add on the IList throws
                // NotSupportedException.
                return Array.Empty<Photo>();
            }

            using (var mem = new MemoryStream(data))
            using (var reader = new BinaryReader(mem))
            {
                var magic = reader.ReadUInt32();
                if (magic != MagicValue)
                {
                    throw new ArgumentException($"Expected photos magic value {MagicValue} but got {magic}", nameof(data));
                }

                var version = reader.ReadByte();
                if (version != FileVersion)
                {
                    throw new ArgumentException($"Expected photos file version {FileVersion} but got {version}", nameof(data));
                }

                var photoCount = reader.ReadInt32();
                // Each photo needs at least a 9-byte header. For example, a 100-byte input has 91
                // bytes left after the 9 header bytes, which allows at most 10 photos. This stops
                // a corrupt count from allocating a huge array.
                if (photoCount < 0 || photoCount > (mem.Length - mem.Position) / PhotoHeaderSize)
                {
                    throw new ArgumentException($"Invalid photo count {photoCount}", nameof(data));
                }

                var photos = new Photo[photoCount];
                for (int i = 0; i < photoCount; i++)
                {
                    var photoWidth = reader.ReadUInt16();
                    var photoHeight = reader.ReadUInt16();
                    var photoFormat = (PhotoFormat)reader.ReadByte();
                    var photoDataLength = reader.ReadInt32();
                    // The length may not exceed the bytes still unread, so a bad length fails here
                    // rather than returning a short array.
                    if (photoDataLength < 0 || photoDataLength > mem.Length - mem.Position)
                    {
                        throw new ArgumentException($"Invalid photo data length {photoDataLength}", nameof(data));
                    }
                    var photoData = reader.ReadBytes(photoDataLength);

                    photos[i] = new Photo
                    {
                        Width = photoWidth,
                        Height = photoHeight,
                        Format = photoFormat,
                        Data = photoData
                    };
                }

                return photos;
            }
        }
    }
}
