using System.ComponentModel.DataAnnotations;
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Incident record. MandantId, BuchungsKreisId and VerkehrsUnternehmenId are read from Header, so
/// reading them with Header null throws.
/// </summary>
public sealed class EbeVorfall : ICloneable<EbeVorfall>, ICloneable
{
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or sets die nummer für den Vorfall.
    /// Die Nummer setzt sich aus dem Jahr, Belegnummernkreis und der laufenden
    /// Nummer für das aktuelle Buchungskreisintervall zusammen.
    /// </summary>
    [Display(Name = "Vorfallnummer")]
    public string VorfallNummer { get; set; }

    /// <summary>
    /// Gets die mandantId des Vorfalls.
    /// Es wird die Mandantenkennung des Vorfalls verwendet.
    /// </summary>
    [Display(Name = "Mandant ID")]
    public int MandantId => Header.MandantId;

    /// <summary>
    /// Gets the the buchungsKreisId des Vorfalls.
    /// Es wird die Buchungskreiskennung des Vorfalls verwendet.
    /// </summary>
    [Display(Name = "Buchungskreis ID")]
    public int BuchungsKreisId => Header.BuchungsKreisId;

    /// <summary>
    /// Gets the verkehrsunternehmen des Vorfalls.
    /// </summary>
    [Display(Name = "Verkehrsunternehmen ID")]
    public string VerkehrsUnternehmenId => Header.VerkehrsUnternehmenId;

    /// <summary>
    /// Gets or sets whether der Vorfall storniert ist oder nicht.
    /// </summary>
    public bool Storniert { get; set; }

    /// <summary>
    /// Gets or sets den Kopfdatensatz des Vorfalls.
    /// </summary>
    public EbeVorfallHeader Header { get; set; }

    /// <summary>
    /// Gets or sets die Inhaberinformationen, wenn der Kunde kein Fahrausweis besitzt.
    /// </summary>
    public EbeVorfallInhaber Inhaber { get; set; }

    /// <summary>
    /// Gets or sets das Inhaberaussehen.
    /// </summary>
    [Display(Name = "Inhaberaussehen")]
    public EbeVorfallPartnerAussehen InhaberAussehen { get; set; }

    /// <summary>
    /// Gets or sets die Vertreterinformationen, wenn der Kunde kein Fahrausweis besitzt.
    /// </summary>
    public EbeVorfallVertreter Vertreter { get; set; }

    /// <summary>
    /// Gets or sets das Vertreteraussehen.
    /// </summary>
    [Display(Name = "Vertreteraussehen")]
    public EbeVorfallPartnerAussehen VertreterAussehen { get; set; }

    /// <summary>
    /// Gets or sets den Aufenthalt des Kunden.
    /// </summary>
    public EbeVorfallWohnhaftBei WohnhaftBei { get; set; }

    /// <summary>
    /// Gets or sets die Fahrpreiszahlungsinformationen, wenn der Inhaber kein
    /// Fahrbrief besitzt.
    /// </summary>
    public EbeVorfallZahlung Zahlung { get; set; }

    /// <summary>
    /// Gets or sets der Vorfallfahrausweis des Kunden.
    /// </summary>
    public EbeVorfallFahrausweis Fahrausweis { get; set; }

    /// <summary>
    /// Gets or sets den Vorfallfahrgast des Kunden.
    /// </summary>
    public EbeVorfallFahrgast Fahrgast { get; set; }

    /// <summary>
    /// Gets or sets den Vorfallausweis des Kunden.
    /// </summary>
    public EbeVorfallAusweis Ausweis { get; set; }

    /// <summary>
    /// Not set by CreateNew, so it stays null until assigned.
    /// </summary>
    public EbeVorfallPolizei Polizei { get; set; }

    /// <summary>
    /// Gets or sets der Vorgang des Vorfalls.
    /// </summary>
    public EbeVorfallVorgang Vorgang { get; set; }

    /// <summary>
    /// Gets or sets die Tarifinformation.
    /// </summary>
    public EbeVorfallTarif Tarif { get; set; }

    /// <summary>
    /// Gets or sets die Linieninformation.
    /// </summary>
    public EbeVorfallLinie Linie { get; set; }

    /// <summary>
    /// Gets or sets die Personenkilometer.
    /// </summary>
    public EbeVorfallPkm Pkm { get; set; }

    /// <summary>
    /// Laufende Nummer des Vorfalls im Buchungskeisintervall.
    /// </summary>
    public int? LaufendeNummer { get; set; }

    /// <summary>
    /// Erzeugen eines leeren Vorfalls.
    /// </summary>
    /// <param name="mandantId"> Mandantenkennung. </param>
    /// <returns> Ein neu angelegter leerer Vorfall. </returns>
    public static EbeVorfall CreateNew(int mandantId)
    {
        // Fills Header and most sub-records so callers can write into them straight away.
        // InhaberAussehen, VertreterAussehen, WohnhaftBei, Polizei, Linie and Pkm stay null. Id is
        // Guid.Empty until the record is stored, and the creation time is local time.
        return new EbeVorfall
               {
                   Id = Guid.Empty,
                   Storniert = false,
                   Header = new EbeVorfallHeader { MandantId = mandantId, ErzeugungsDatumUhrzeit = DateTime.Now },
                   Ausweis = new EbeVorfallAusweis(),
                   Vorgang = new EbeVorfallVorgang(),
                   Fahrausweis = new EbeVorfallFahrausweis(),
                   Fahrgast = new EbeVorfallFahrgast(),
                   Inhaber = new EbeVorfallInhaber(),
                   Tarif = new EbeVorfallTarif(),
                   Zahlung = new EbeVorfallZahlung(),
                   Vertreter = new EbeVorfallVertreter()
               };
    }

    public EbeVorfall Clone()
    {
        // Shallow copy: all sub-records are shared with the original, so changing one through the
        // clone also changes it in the source.
        return new EbeVorfall
               {
                   Id = Id,
                   VorfallNummer = VorfallNummer,
                   Storniert = Storniert,
                   Header = Header,
                   Inhaber = Inhaber,
                   InhaberAussehen = InhaberAussehen,
                   Vertreter = Vertreter,
                   VertreterAussehen = VertreterAussehen,
                   WohnhaftBei = WohnhaftBei,
                   Zahlung = Zahlung,
                   Fahrausweis = Fahrausweis,
                   Fahrgast = Fahrgast,
                   Ausweis = Ausweis,
                   Polizei = Polizei,
                   Vorgang = Vorgang,
                   Tarif = Tarif,
                   Linie = Linie,
                   Pkm = Pkm,
                   LaufendeNummer = LaufendeNummer
               };
    }

    /// <summary>
    /// Explicit non-generic clone that returns the same shallow copy.
    /// </summary>
    object ICloneable.Clone()
    {
        return Clone();
    }

    /// <summary>
    /// Returns null until a number is assigned.
    /// </summary>
    public override string ToString()
    {
        return VorfallNummer;
    }
}
