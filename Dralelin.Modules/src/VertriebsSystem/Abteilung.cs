/*
 * Department record of a customer, identified by mandant, booking circle and customer number, and
 * serialized with MessagePack keys 100 to 109. Clone builds a member-wise copy that also includes
 * the base-entity fields RV and DbOperation. The explicit ICloneable.Clone hands back that same
 * typed copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Briraria;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
public sealed class Abteilung : DbEntity, ICloneable<Abteilung>
{
    [Key(100)]
    public int Id { get; set; }

    [Key(101)]
    [Display(Name = "Mandant Id")]
    public int MandantId { get; set; }

    [Key(102)]
    [Display(Name = "Buchungskreis Id")]
    public int BuchungsKreisId { get; set; }

    [Key(103)]
    [Display(Name = "Kunden-Nr.")]
    public int KundenNummer { get; set; }

    [Key(104)]
    public string? Bezeichnung { get; set; }

    [Key(105)]
    public Anrede Anrede { get; set; }

    [Key(106)]
    public string? Vorname { get; set; }

    [Key(107)]
    public string? Nachname { get; set; }

    [Key(108)]
    [Display(Name = "Sonstige Bemerkung")]
    public string? SonstigeBemerkung { get; set; }

    [Key(109)]
    [Display(Name = "Sortierreihenfolge")]
    public int SortOrder { get; set; }

    /// <summary>
    /// Strings are shared rather than duplicated, which is harmless because strings are immutable.
    /// Any field added to the class must also be added here, or copies silently lose it.
    /// </summary>
    public Abteilung Clone()
    {
        return new Abteilung()
        {
            Id = Id,
            MandantId = MandantId,
            BuchungsKreisId = BuchungsKreisId,
            KundenNummer = KundenNummer,
            Bezeichnung = Bezeichnung,
            Anrede = Anrede,
            Vorname = Vorname,
            Nachname = Nachname,
            SonstigeBemerkung = SonstigeBemerkung,
            SortOrder = SortOrder,
            RV = RV,
            DbOperation =  DbOperation,
        };
    }

    /// <summary>
    /// Explicit implementation, so callers using untyped ICloneable get the same copy as the typed
    /// Clone.
    /// </summary>
    object System.ICloneable.Clone()
    {
        return Clone()!;
    }
}
