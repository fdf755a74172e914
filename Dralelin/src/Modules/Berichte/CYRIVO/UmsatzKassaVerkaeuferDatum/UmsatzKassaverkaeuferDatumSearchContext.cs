using Briraria.Diagnostics;
using System;

namespace Dralelin.Modules.Berichte.CYRIVO.UmsatzKassaVerkaeuferDatum;

/// <summary>
/// Der Suchkontext für einen Umsatzstatistik/Kassa-/Verkäufer-/Datum Bericht.
/// </summary>
public class UmsatzKassaverkaeuferDatumSearchContext
{

  /// <summary>
  /// Erstellt zur Datenhaltung des Datumsbereiches ein neues
  /// <see cref="UmsatzKassaverkaeuferDatumSearchContext"/> Objekt.
  /// </summary>
  public UmsatzKassaverkaeuferDatumSearchContext()
  {
  }

  /// <summary>
  /// Erstellt zur Datenhaltung des Datumsbereiches ein neues
  /// <see cref="UmsatzKassaverkaeuferDatumSearchContext"/> Objekt.
  /// </summary>
  /// <param name="datumVon">Von Datum</param>
  /// <param name="datumBis">Bis Datum</param>
  /// <param name="kassaVon">Kassaanfang.</param>
  /// <param name="kassaBis">Kassaende.</param>
  /// <param name="verkaeuferVon">Verkäuferanfang.</param>
  /// <param name="verkaeuferBis">Verkäuferende.</param>
  public UmsatzKassaverkaeuferDatumSearchContext(DateTime datumVon, DateTime datumBis, string kassaVon,
    string kassaBis, string verkaeuferVon, string verkaeuferBis)
  {
    // All four range bounds must be non-empty; dates are not checked, so DatumVon may be later
    // than DatumBis.
    Assert.NotNullOrEmpty(kassaVon, "kassaVon");
    Assert.NotNullOrEmpty(kassaBis, "kassaBis");
    Assert.NotNullOrEmpty(verkaeuferVon, "verkaeuferVon");
    Assert.NotNullOrEmpty(verkaeuferBis, "verkaeuferBis");

    // Assignment happens only after every check passes.
    DatumVon = datumVon;
    DatumBis = datumBis;
    KassaVon = kassaVon;
    KassaBis = kassaBis;
    VerkaeuferVon = verkaeuferVon;
    VerkaeuferBis = verkaeuferBis;
  }

  /// <summary>
  /// Gets or sets Anfang von der Suche.
  /// </summary>
  /// <value>Von Datum.</value>
  public DateTime DatumVon { get; set; }

  /// <summary>
  /// Gets or sets ende von der Suche.
  /// </summary>
  /// <value>Bis Datum.</value>
  public DateTime DatumBis { get; set; }

  /// <summary>
  /// Anfang vom Kassabereich, Reihenfolge entspricht nicht zwangsläufig dem Datum!
  /// </summary>
  /// <value>Von Kassa.</value>
  public string KassaVon { get; set; }

  /// <summary>
  /// Ende vom Kassabereich, Reihenfolge entspricht nicht zwangsläufig dem Datum.
  /// </summary>
  /// <value>Bis Kassa.</value>
  public string KassaBis { get; set; }

  /// <summary>
  /// Anfang des Verkäuferbereiches, Reihenfolge entspricht nicht zwangsläufig dem Datum.
  /// </summary>
  /// <value>Von Verkaeufer.</value>
  public string VerkaeuferVon { get; set; }

  /// <summary>
  /// Ende des Verkäuferbereiches, Reihenfolge entspricht nicht zwangsläufig dem Datum.
  /// </summary>
  /// <value>Bis Verkaeufer.</value>
  public string VerkaeuferBis { get; set; }
}
