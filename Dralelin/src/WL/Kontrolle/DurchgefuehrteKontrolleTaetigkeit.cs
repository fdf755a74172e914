using System;
using System.Xml.Serialization;
using Dralelin.WL.Haltestellen;
using Dralelin.WL.Taetigkeiten;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Kontrolle;

/// <summary>
/// This is a recorded inspection activity. Its identity is the identifier of the underlying
/// activity.
/// </summary>
[MessagePackObject(keyAsPropertyName: true)]
public sealed class DurchgefuehrteKontrolleTaetigkeit : DurchgefuehrteTaetigkeit, IEquatable<DurchgefuehrteKontrolleTaetigkeit>, ICloner<DurchgefuehrteKontrolleTaetigkeit>
{
    /// <summary>
    /// This is an alias for the base identifier. It is not serialized separately, so the value only
    /// exists once in the data.
    /// </summary>
    [IgnoreMember, XmlIgnore]
    public Guid KontrolleId => base.DurchgefuehrteTaetigkeitId;

    public required KontrollArt KontrollArt { get; set; }

    public required WlHaltestellenStandort StartOrt { get; set; }

    public WlHaltestellenStandort EndeOrt { get; set; }

    public required int Wagennummer { get; set; }

    public int? AnzahlFahrgaeste { get; set; }

    public int AnzahlJahreskartenSuche { get; set; }

    [IgnoreMember, XmlIgnore]
    public string KontrollTypName => Enum<KontrollArt>.GetLongText(KontrollArt);

    #region IEquatable

    /// <summary>
    /// Only inspection fields and the base identifier are compared. EndeOrt and the other base
    /// fields are not. StartOrt is dereferenced directly, so a null StartOrt on this instance
    /// throws instead of returning false.
    /// </summary>
    public bool Equals(DurchgefuehrteKontrolleTaetigkeit other)
    {
        return other != null
               && KontrolleId == other.KontrolleId
               && KontrollArt == other.KontrollArt
               && StartOrt.Equals(other.StartOrt)
               && Wagennummer == other.Wagennummer
               && AnzahlFahrgaeste == other.AnzahlFahrgaeste
               && AnzahlJahreskartenSuche == other.AnzahlJahreskartenSuche;
    }

    public override bool Equals(object obj) => Equals(obj as DurchgefuehrteKontrolleTaetigkeit);

    public override int GetHashCode()
    {
        // Only the fields compared in Equals are hashed, so instances that compare equal hash
        // alike even when EndeOrt or other base fields differ.
        HashCode hash = new HashCode();
        hash.Add(KontrolleId);
        hash.Add(KontrollArt);
        hash.Add(StartOrt);
        hash.Add(Wagennummer);
        hash.Add(AnzahlFahrgaeste);
        hash.Add(AnzahlJahreskartenSuche);
        return hash.ToHashCode();
    }
    #endregion IEquatable
    
    #region ICloner

    public DurchgefuehrteKontrolleTaetigkeit DeepClone()
    {
        // The base clone would give a plain DurchgefuehrteTaetigkeit, so the copy is a member-wise
        // copy of this inspection whose reference members are cloned here. StartOrt and Taetigkeit
        // are dereferenced without a null check, while EndeOrt may be null.
        DurchgefuehrteKontrolleTaetigkeit clone = (DurchgefuehrteKontrolleTaetigkeit)MemberwiseClone();
        clone.AuftragStatus = AuftragStatus?.DeepClone();
        clone.Werte = Werte?.Select(w => w.DeepClone()).ToList();
        clone.KontrollArt = KontrollArt;
        clone.StartOrt = StartOrt.DeepClone();
        clone.EndeOrt = EndeOrt?.DeepClone();
        clone.Taetigkeit = Taetigkeit.DeepClone();
        clone.Wagennummer = Wagennummer;
        clone.AnzahlFahrgaeste = AnzahlFahrgaeste;
        clone.AnzahlJahreskartenSuche = AnzahlJahreskartenSuche;

        return clone;
    }
    #endregion ICloner
}
