/*
 * Models an offline message addressed to the groups in GruppenIds, with an optional attached
 * document and counters for how many recipients received and confirmed it. A new instance starts
 * with a Dokument whose file array has one empty slot, and DokumentFile reads and writes that
 * slot. DeepClone builds an independent copy that includes the first file. OverwriteProperties
 * copies fields onto an existing instance and shares the Dokument reference. Equals and
 * GetHashCode use the same fields and leave out the two counters, so equal messages hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Communication;
using Dralelin.Modules.DokumentenArchiv;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.OfflineNachrichten;

/// <summary>
/// Registers the class as MessagePack union case 0, so it is serialized under that union key.
/// </summary>
[Union(00, typeof(OfflineNachricht))]
public sealed class OfflineNachricht : IEquatable<OfflineNachricht>, ICloner<OfflineNachricht>
{
    public int Id { get; set; }

    public int MandantId { get; set; }

    public List<int> GruppenIds { get; set; }

    public string Betreff { get; set; }

    public string Text { get; set; }

    public DateTime ErstellungsZeit { get; set; }

    public int DokumentId { get; set; }

    public bool Aktiv { get; set; }

    public DateTime? GueltigAb { get; set; }

    public DateTime? GueltigBis { get; set; }

    public Dokument Dokument { get; set; }

    public DokumentFile? DokumentFile
    {
        // Returns the first file, or null when Dokument or its file array is missing or slot 0 is
        // still empty.
        get => Dokument?.Files?.FirstOrDefault();
        // Writes slot 0 of the existing file array, so Dokument and a Files array with at least
        // one slot are required here.
        set => Dokument.Files[0] = value;
    }

    public OfflineNachrichtBestaetigungArt Art { get; set; }

    public NachrichtBestaetigungStatus Status { get; set; }

    public int AnzahlEmpfangen { get; set; }

    public int AnzahlBestaetigt { get; set; }

    /// <summary>
    /// Shows confirmed over received: 3 confirmed out of 5 received gives "3/5".
    /// </summary>
    public string BestaetigungsStatusFormatiert => $"{AnzahlBestaetigt}/{AnzahlEmpfangen}";

    public string StatusFormatiert => Status.GetDisplayName();

    public OfflineNachricht()
    {
        // The single slot gives DokumentFile a place to store the file, and the slot stays null
        // until a file is assigned.
        Dokument = new Dokument
        {
            Files = new DokumentFile[1],
            Module = DralelinModule.OfflineNachrichten
        };

        Status = NachrichtBestaetigungStatus.Gesendet;
    }

    public OfflineNachricht DeepClone()
    {
        // The clone gets its own Dokument with its own file array, so changes to the clone's
        // document or file do not reach the original.
        Dokument? dokument = Dokument?.Copy();

        if (DokumentFile != null)
        {
            DokumentFile dokumentFile = DokumentFile.Clone();
            // Id, DokumentId and Revision are set explicitly from the source after Clone, so the
            // cloned file keeps the identity of the stored file.
            dokumentFile.Id = DokumentFile.Id;
            dokumentFile.DokumentId = DokumentFile.DokumentId;
            dokumentFile.Revision = DokumentFile.Revision;
            dokument.Files[0] = dokumentFile;
        }

        // GruppenIds is copied into a new list.
        OfflineNachricht nachricht = new()
        {
            Id = Id,
            MandantId = MandantId,
            GruppenIds = [],
            Betreff = Betreff,
            Text = Text,
            ErstellungsZeit = ErstellungsZeit,
            DokumentId = DokumentId,
            Aktiv = Aktiv,
            GueltigAb = GueltigAb,
            GueltigBis = GueltigBis,
            Dokument = dokument,
            Art = Art,
            Status = Status,
            AnzahlEmpfangen = AnzahlEmpfangen,
            AnzahlBestaetigt = AnzahlBestaetigt
        };

        // When the source list is null, the clone still gets an empty list rather than null.
        if (GruppenIds != null)
        {
            nachricht.GruppenIds.AddRange(GruppenIds);
        }

        return nachricht;
    }

    public bool Equals(OfflineNachricht? other)
    {
        // Two null lists count as equal. Otherwise both lists must hold the same ids in the same
        // order, so [1, 2] and [2, 1] differ.
        bool gruppenIdsEqual = GruppenIds == null && other?.GruppenIds == null || GruppenIds != null && other?.GruppenIds != null && GruppenIds.SequenceEqual(other.GruppenIds);

        // AnzahlEmpfangen and AnzahlBestaetigt are not compared, and Dokument is compared through
        // its own Equals via the default comparer.
        return other != null && gruppenIdsEqual && Id == other.Id && MandantId == other.MandantId && Betreff == other.Betreff && Text == other.Text && ErstellungsZeit == other.ErstellungsZeit &&
               DokumentId == other.DokumentId && Aktiv == other.Aktiv && GueltigAb == other.GueltigAb && GueltigBis == other.GueltigBis && EqualityComparer<Dokument>.Default.Equals(Dokument, other.Dokument) &&
               Art == other.Art && Status == other.Status;
    }

    /// <summary>
    /// Copies every field except GruppenIds and the two counters. The Dokument reference is shared
    /// with the source, not copied, so later changes to it show in both objects.
    /// </summary>
    public void OverwriteProperties(OfflineNachricht offlineNachricht)
    {
        Id = offlineNachricht.Id;
        MandantId = offlineNachricht.MandantId;
        Betreff = offlineNachricht.Betreff;
        Text = offlineNachricht.Text;
        ErstellungsZeit = offlineNachricht.ErstellungsZeit;
        DokumentId = offlineNachricht.DokumentId;
        Aktiv = offlineNachricht.Aktiv;
        GueltigAb = offlineNachricht.GueltigAb;
        GueltigBis = offlineNachricht.GueltigBis;
        Dokument = offlineNachricht.Dokument;
        Status = offlineNachricht.Status;
        Art = offlineNachricht.Art;
    }

    /// <summary>
    /// GruppenIds is hashed by its contents in order, matching Equals. Arithmetic runs unchecked
    /// and may overflow.
    /// </summary>
    public override int GetHashCode()
    {
        int hashCode = 502348113;
        hashCode = hashCode * -1521134295 + Id.GetHashCode();
        hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
        // A null list adds 0 and an empty list adds 17. For [1, 2] the fold gives 17*31+1 = 528,
        // then 528*31+2 = 16370.
        hashCode = hashCode * -1521134295 + (GruppenIds?.Aggregate(17, (h, id) => h * 31 + id) ?? 0);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Betreff);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Text);
        hashCode = hashCode * -1521134295 + ErstellungsZeit.GetHashCode();
        hashCode = hashCode * -1521134295 + DokumentId.GetHashCode();
        hashCode = hashCode * -1521134295 + Aktiv.GetHashCode();
        hashCode = hashCode * -1521134295 + GueltigAb.GetHashCode();
        hashCode = hashCode * -1521134295 + GueltigBis.GetHashCode();
        hashCode = hashCode * -1521134295 + EqualityComparer<Dokument>.Default.GetHashCode(Dokument);
        hashCode = hashCode * -1521134295 + Art.GetHashCode();
        hashCode = hashCode * -1521134295 + Status.GetHashCode();
        return hashCode;
    }

    public override bool Equals(object? obj)
    {
        // An obj that is not an OfflineNachricht becomes null, which Equals treats as unequal.
        return Equals(obj as OfflineNachricht);
    }
}
