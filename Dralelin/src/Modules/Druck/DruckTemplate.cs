/*
 * Describes a print template: its tenant, kind, name, subject and the template file as raw bytes.
 * DeepClone copies all ten properties. Equals and GetHashCode use the same ten, so templates can
 * serve as keys in sets and dictionaries. The == and != operators go through the default equality
 * comparer, which handles nulls before calling Equals.
 */
using System;
using System.Collections.Generic;

using Dralelin.Modules.DokumentenArchiv;

using Briraria;

namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// Druckvorlage
    /// </summary>
    public sealed class DruckTemplate
        : ICloner<DruckTemplate>, IEquatable<DruckTemplate>
    {
        public int MandantId { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// TemplateArt
        /// </summary>
        public DruckTemplateArt TemplateArt { get; set; }

        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string? Bezeichnung { get; set; }

        /// <summary>
        /// WordDokumentName
        /// </summary>
        public string? WordDokumentName { get; set; }

        /// <summary>
        /// Werbeanschreiben?
        /// </summary>
        public bool Werbeanschreiben { get; set; }

        /// <summary>
        /// UnterschriftNotwendig
        /// </summary>
        public bool UnterschriftNotwendig { get; set; }

        /// <summary>
        /// Betreff für Email-Versand
        /// </summary>
        public string? Betreff { get; set; }

        /// <summary>
        /// Dokument des Templates
        /// </summary>
        public byte[]? WordDokument { get; set; }

        /// <summary>
        /// FileType
        /// </summary>
        public FileType FileType { get; set; }

        /// <inheritdoc/>
        public override string ToString() => $"{Id} - {Bezeichnung}";

        #region ICloner<DruckTemplate>

        /// <inheritdoc/>
        public DruckTemplate DeepClone()
        {
            // WordDokument is assigned, not copied, so the clone and the source share one byte
            // array. Writing into it through one object changes the bytes seen by the other.
            return new DruckTemplate
            {
                Id = Id,
                MandantId = MandantId,
                TemplateArt = TemplateArt,
                Bezeichnung = Bezeichnung,
                WordDokumentName = WordDokumentName,
                Werbeanschreiben = Werbeanschreiben,
                UnterschriftNotwendig = UnterschriftNotwendig,
                Betreff = Betreff,
                WordDokument = WordDokument,
                FileType = FileType
            };
        }

        #endregion

        #region IEquatable<DruckTemplate>

        /// <inheritdoc/>
        public bool Equals(DruckTemplate? other)
        {
            if (other == null)
            {
                return false;
            }

            // WordDokument is compared with == on byte[], which is reference equality. Two
            // templates holding identical bytes in separate arrays are unequal, while a DeepClone,
            // sharing the array, equals its source.
            return Id == other.Id &&
                   MandantId == other.MandantId &&
                   TemplateArt == other.TemplateArt &&
                   Bezeichnung == other.Bezeichnung &&
                   WordDokumentName == other.WordDokumentName &&
                   Werbeanschreiben == other.Werbeanschreiben &&
                   UnterschriftNotwendig == other.UnterschriftNotwendig &&
                   Betreff == other.Betreff &&
                   WordDokument == other.WordDokument &&
                   FileType == other.FileType;
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => Equals(obj as DruckTemplate);

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash covers exactly the fields Equals compares. The byte array hashes by
            // reference, which matches the reference comparison in Equals. The order of Add calls
            // differs from Equals, which is harmless; only the set of fields must agree.
            var hash = new HashCode();
            hash.Add(Id);
            hash.Add(MandantId);
            hash.Add(TemplateArt);
            hash.Add(Bezeichnung);
            hash.Add(WordDokumentName);
            hash.Add(Werbeanschreiben);
            hash.Add(Betreff);
            hash.Add(WordDokument);
            hash.Add(FileType);
            hash.Add(UnterschriftNotwendig);
            return hash.ToHashCode();
        }

        #endregion

        /// <summary>
        /// The default comparer treats two nulls as equal and one null as unequal without calling
        /// Equals on a null instance.
        /// </summary>
        public static bool operator ==(DruckTemplate? vorlage1, DruckTemplate? vorlage2) => EqualityComparer<DruckTemplate>.Default.Equals(vorlage1, vorlage2);
        public static bool operator !=(DruckTemplate? vorlage1, DruckTemplate? vorlage2) => !(vorlage1 == vorlage2);
    }
}
