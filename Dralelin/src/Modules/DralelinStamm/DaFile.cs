using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;

using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;

using Briraria;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// One revision of a stored file. MandantId, FileId and Revision together identify it, and IdEquals
/// compares exactly these three against an overview row.
/// </summary>
public sealed class DaFile : DbEntity, ICloner<DaFile>, IEquatable<DaFile>, IHasOverviewIdComparable<DaFileOverview>
{
    /// <summary>
    /// Gibt die Mandantenummer an, zu welcher das <see cref="DaFile"/> gehört.<br/>
    /// Wird immer auf die Mandanten-Id des eingeloggten Benutzers gesetzt.
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public int MandantId { get; set; }

    /// <summary>
    /// Die File-Id.<br/>
    /// Die File-Id ist nur zu der jeweiligen Mandanten-Id eineindeutig und kann nicht als alleiniger Primary-Key verwendet werden.<br/>
    /// Wird immer auf die erste freie Dokumenten-Id zu der aktuellen Mandanten-Id gesetzt.
    /// </summary>
    public int FileId { get; set; }

    /// <summary>
    /// Die Revisionsnummer.<br/> 
    /// Wird immer auf die nächste freie Revisionsnummer zu der jeweiligen File-Id gesetzt.<br/>
    /// Bei AdLevel wird hier der JahresIndex gespeichert <br/>
    /// </summary>
    public int Revision { get; set; }

    /// <summary>
    /// Das Gültigkeitsdatum wird zurzeit nicht von Dralelin verwendet.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Gültig von")]
    public DateTime GueltigAb { get; set; }

    /// <summary>
    /// Das Gültigkeitsdatum wird zurzeit nicht von Dralelin verwendet.
    /// </summary>
    [Display(Name = "Gültig bis")]
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// Die Id des Druck Dokuments, also die Artikel-Id besser gesagt.
    /// </summary>
    public int DokumentId { get; set; }

    /// <summary>
    /// Gibt das Datum an wann das Datei erstellt wurde<br/>
    /// Wird immer auf DateTime werte gesetzt
    /// </summary>
    public DateTime AnlageDatum { get; set; }

    /// <summary>
    /// Gibt an woher die Datei kommt.<br/>
    /// Aktuell ist nur SourceManuell implementiert.<br/>
    /// Wird immer auf SourceManuell gesetzt wenn sie vom Benutzer konfiguriert wird.<br/>
    /// Ansonsten wird diese Property auf dem Source-Wert gesetzt, welcher zur entsprechenden Modul Extension passt.<br/>
    /// Siehe <see cref="DaFileSource"/> für mögliche Werte.<br/>
    /// </summary>
    public string Source { get; set; }

    /// <summary>
    /// Gibt den Barcode an, welcher nachträglich vom Benutzer vergeben werden kann um eine Datei zu identifizieren.
    /// </summary>
    public string Barcode { get; set; }

    /// <summary>
    /// Gibt den Dateinamen an.<br/>
    /// Der Dateiname wird immer vom Benutzer vorgegeben.<br/>
    /// Der Dateiname ist inklusive der Dateierweiterung.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(200, MinimumLength = 2)]
    [Display(Name = "Dateiname")]
    public string FileName { get; set; }

    /// <summary>
    /// Gibt die Dateierweiterung separiert an.
    /// </summary>
    public string FileExtension { get; set; }

    /// <summary>
    /// Gibt die Art der Datei an<br/>
    /// Derzeit ist nur der Wert File implementiert.<br/>
    /// Könnte in zukunft für das Rendering verwendet werden,<br/>
    /// um zu bestimmen wie das Label gedruckt wird z.B. durch SLD.
    /// </summary>
    public string FileType { get; set; }

    /// <summary>
    /// Die Datei als ByteArray.<br/>
    /// Wird in der Datenbank als varbinary gespeichert.<br/>
    /// </summary>
    public byte[] FileData { get; set; }

    /// <summary>
    /// Nothing here keeps this value in step with FileData.Length, so set both together whenever
    /// the content changes.
    /// </summary>
    public long FileDataLength { get; set; }

    /// <summary>
    /// Wird zum synchronisieren der Kostenstelle benötigt, ansonsten nirgends verwendet.
    /// </summary>
    public string Beschreibung { get; set; }

    /// <summary>
    /// Copies every property, including DbOperation and RV. FileData is assigned by reference, so
    /// the clone and the original share the same byte array.
    /// </summary>
    public DaFile DeepClone()
    {
        return new DaFile
        {
            MandantId = this.MandantId,
            FileId = this.FileId,
            Revision = this.Revision,
            GueltigAb = this.GueltigAb,
            GueltigBis = this.GueltigBis,
            DokumentId = this.DokumentId,
            AnlageDatum = this.AnlageDatum,
            Source = this.Source,
            Barcode = this.Barcode,
            FileName = this.FileName,
            FileExtension = this.FileExtension,
            FileDataLength = this.FileDataLength,
            FileType = this.FileType,
            FileData = this.FileData,
            Beschreibung = this.Beschreibung,
            DbOperation = this.DbOperation,
            RV = this.RV
        };
    }

    /// <summary>
    /// Compares every property, including the full FileData content, DbOperation and RV. Strings
    /// are compared ordinally, so a difference in case alone makes two instances unequal.
    /// </summary>
    public bool Equals(DaFile other)
    {
        if (other is null)
        {
            return false;
        }

        // If both arrays are null they count as equal, and if exactly one is null they count as
        // different. Otherwise the bytes are compared element by element.
        bool fileDataEquals = false;
        if (this.FileData is not null && other.FileData is not null)
        {
            fileDataEquals = this.FileData.SequenceEqual(other.FileData);
        }
        else if (this.FileData is null && other.FileData is null)
        {
            fileDataEquals = true;
        }

        // Expects RV to be set on both instances, since SequenceEqual throws on a null sequence.
        return this.MandantId == other.MandantId && this.FileId == other.FileId && this.Revision == other.Revision && this.GueltigAb == other.GueltigAb && this.GueltigBis == other.GueltigBis && this.DokumentId == other.DokumentId && this.AnlageDatum == other.AnlageDatum && string.Equals(this.Source, other.Source, StringComparison.Ordinal) && string.Equals(this.Barcode, other.Barcode, StringComparison.Ordinal) && string.Equals(this.FileName, other.FileName, StringComparison.Ordinal) && string.Equals(this.FileExtension, other.FileExtension, StringComparison.Ordinal) && this.FileDataLength == other.FileDataLength && string.Equals(this.FileType, other.FileType, StringComparison.Ordinal) && fileDataEquals && string.Equals(this.Beschreibung, other.Beschreibung, StringComparison.Ordinal) && this.DbOperation == other.DbOperation && this.RV.SequenceEqual(other.RV);
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as DaFile);
    }

    /// <summary>
    /// unchecked lets the multiply-and-add chain wrap around on overflow instead of throwing when
    /// overflow checking is enabled.
    /// </summary>
    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = 564521479;
            hashCode = hashCode * -1521134295 + this.MandantId.GetHashCode();
            hashCode = hashCode * -1521134295 + this.FileId.GetHashCode();
            hashCode = hashCode * -1521134295 + this.Revision.GetHashCode();
            hashCode = hashCode * -1521134295 + this.GueltigAb.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(this.GueltigBis);
            hashCode = hashCode * -1521134295 + this.DokumentId.GetHashCode();
            hashCode = hashCode * -1521134295 + this.AnlageDatum.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Source);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Barcode);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.FileName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.FileExtension);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.FileType);
            hashCode = hashCode * -1521134295 + (this.FileData is null ? 0 : this.FileData.Length.GetHashCode());
            hashCode = hashCode * -1521134295 + this.FileDataLength.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Beschreibung);
            return hashCode;
        }
    }

    /// <summary>
    /// Matches only the three key fields, so content and metadata are ignored. The overview must
    /// not be null.
    /// </summary>
    public bool IdEquals(DaFileOverview overview)
    {
        return this.Revision == overview.Revision && this.FileId == overview.FileId && this.MandantId == overview.MandantId;
    }

    /// <summary>
    /// Example: FileName "Vertrag.pdf" with Revision 3 gives "Vertrag.pdf - Rev.3".
    /// </summary>
    public override string ToString()
    {
        return $"{FileName} - Rev.{Revision}";
    }
}
