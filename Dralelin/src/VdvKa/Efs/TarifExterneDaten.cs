/*
 * Holds the values that both EFS request contexts pass as ExterneDaten. Nullable members mark
 * values that may be absent. The plain Byte and ushort members cannot be absent and read 0 when
 * never set.
 */
using System;

namespace Dralelin.VdvKa.Efs;

public sealed class TarifExterneDaten
{
    public Byte? EfsFahrgastGeschlecht { get; set; }

    public DateTime? EfsFahrgastGeburtsdatum { get; set; }

    public String EfsFahrgastVorname { get; set; }

    public String EfsFahrgastNachname { get; set; }

    public Char? EfsIdentifikationsMediumTyp { get; set; }

    public String EfsIdentifikationsMediumNummer { get; set; }

    public String Relationsnummer { get; set; }

    public UInt32? StartTarifgebietNummer { get; set; }

    public UInt32? ZielTarifgebietNummer { get; set; }

    /// <summary>
    /// Defaults to null when never set, so readers must handle null as well as an empty array.
    /// </summary>
    public UInt32[] ViaTarifgebietINummern { get; set; }

    public UInt32? HaltestellenNummer { get; set; }

    public string Preisstufe { get; set; }

    public string PreisstufeIntern { get; set; }

    public Byte BerBezahlArt { get; set; }

    public Byte EfsFahrgastType { get; set; }

    public Byte? MitnahmeTyp1 { get; set; }

    public Byte? MitnahmeAnzahl1 { get; set; }

    public Byte? MitnahmeTyp2 { get; set; }

    public Byte? MitnahmeAnzahl2 { get; set; }

    public Byte EfsVerkehrsmittelKategorie { get; set; }

    public Byte EfsServiceKlasse { get; set; }

    public ushort BerVertriebspartnerOrgId { get; set; }
}
