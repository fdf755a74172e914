/*
 * Availability group with a status, category, NFC tag and member list. The leader and the leader's
 * mobile number are computed from the members on each read. HasEqualId compares only Id, and a
 * non-group entity never matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Xml.Serialization;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.TagVerwaltung;
using Briraria.Domain;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung.Domain;
public sealed class VerfuegbarkeitsGruppe : IDatenBroadcasterEntity
{
    public int Id { get; set; }
    public GruppenStatus Status { get; set; }
    public string? Bezeichnung { get; set; }
    public string? GruppenNummer => Bezeichnung;
    public int KategorieId { get; set; }
    public string? Kategorie { get; set; }
    public NFCTag? Tag { get; set; }
    public DateTime ErzeugungsDatum { get; set; }
    public List<VDGruppenAngehoeriger> Mitarbeiter { get; set; }
    [XmlIgnore] public string? GruppenLeiterInfo => GetGruppenLeiterInfo();
    [XmlIgnore] public VDGruppenAngehoeriger? GruppenLeiter => GetGruppenLeiter();

    public DateTime? SynchronizationsZeitpunkt { get; set; }
    public int MandantId { get; set; }

    /// <summary>
    /// Picks the earliest-created member flagged as either leader kind, with ties keeping list
    /// order. If no member is flagged, the first member in list order is used rather than the
    /// earliest. A null or empty list gives null.
    /// </summary>
    private VDGruppenAngehoeriger? GetGruppenLeiter()
    {
        VDGruppenAngehoeriger? gruppenLeiter = null;
        if (Mitarbeiter?.Any() == true)
        {
            gruppenLeiter = Mitarbeiter
                .OrderBy(ma => ma.ErzeugungsDatum)
                .FirstOrDefault(ma => ma.IstGruppenfuehrer || ma.IstMTGruppenFuehrer);
            gruppenLeiter ??= Mitarbeiter.FirstOrDefault();
        }
        return gruppenLeiter;
    }
    
    /// <summary>
    /// Returns an empty string, not null, when there is no leader or the leader has no mobile
    /// number.
    /// </summary>
    private string GetGruppenLeiterInfo() => GetGruppenLeiter()?.HandyNummer ?? string.Empty;

    public VerfuegbarkeitsGruppe()
    {
        Mitarbeiter = new List<VDGruppenAngehoeriger>();
    }

    public bool HasEqualId(VerfuegbarkeitsGruppe? otherMitarbeiter)
    {
        return otherMitarbeiter != null && Id == otherMitarbeiter.Id;
    }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        return HasEqualId(entity as VerfuegbarkeitsGruppe);
    }
}
