/*
 * One MessagePack reply holding an array of DokumentOverview rows and a separate total count of
 * documents.
 */
using System.Xml.Serialization;
using MessagePack;

namespace Dralelin.Modules.DokumentenArchiv;

[MessagePackObject]
public sealed class DokumentOverviewsResult
{
    [Key(0)]
    public int GesamtAnzahlDokumente { get; set; }

    [Key(1)]
    public DokumentOverview[] DokumentOverviews { get; set; }
}
