/*
 * Member of an availability group that links an account and an NFC tag with contact details and
 * role flags. Display properties read through Account and Tag on every access and yield null when
 * either is missing. HasEqualId matches on Id alone, and an entity of another type never matches.
 */
using System;
using System.Xml.Serialization;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.TagVerwaltung;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung.Domain;
public sealed class VDGruppenAngehoeriger : IDatenBroadcasterEntity
{
    public int Id { get; set; }
    public VDBSAccount? Account { get; set; }
    public NFCTag? Tag { get; set; }
    public DateTime ErzeugungsDatum { get; set; }
    public string? TelefonNummer { get; set; }
    public string? Email { get; set; }
    public string? HandyNummer { get; set; }
    public bool IstMitglied { get; set; }
    public bool IstGruppenfuehrer { get; set; }
    public bool IstMTGruppenFuehrer { get; set; }
    /// <summary>
    /// With no Account the interpolation still yields a single space, never null.
    /// </summary>
    public string? Name => $"{Account?.Vorname} {Account?.Nachname}";
    public string? AccountName => Account?.AccountName;
    /// <summary>
    /// Coordinates are shown only when stop and line are not both present and the tag has a
    /// longitude; without a tag both flags are false.
    /// </summary>
    public bool ShowLongLat => !ShowHaltestellenInfo && Tag?.Longitude.HasValue == true;
    public bool ShowHaltestellenInfo => !string.IsNullOrEmpty(Tag?.Haltestelle) && !string.IsNullOrEmpty(Tag?.Linie);
    public string? Linie => Tag?.Linie;
    public string? Haltestelle => Tag?.Haltestelle;
    /// <summary>
    /// Null without a tag, and an empty string when the tag has no longitude.
    /// </summary>
    public string? Longitude => Tag?.Longitude.ToString();
    public string? Latitude => Tag?.Latitude.ToString();
    public string? ZusatzText => Tag?.Zusatztext;
    public DateTime? SynchronizationsZeitpunkt { get; set; }
    public int MandantId { get; set; }

    public bool HasEqualId(VDGruppenAngehoeriger? otherMitarbeiter)
    {
        return otherMitarbeiter != null && Id == otherMitarbeiter.Id;
    }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        return HasEqualId(entity as VDGruppenAngehoeriger);
    }

    public override string ToString()
    {
        return $"{AccountName} - {Account?.Vorname} {Account?.Nachname}";
    }
}
