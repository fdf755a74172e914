using System;

namespace Dralelin.Modules.Berichte.CYRIVO.UmsatzKassenkreise;

/// <summary>
/// Suchkriterien für einen Umsatzstatistik/Kassenkreise Bericht.
/// </summary>
public sealed class UmsatzKassenkreiseSearchContext
{
  /// <summary>
  /// Gets or sets anfang von der Suche.
  /// </summary>
  /// <value>Von Datum.</value>
  public DateTime DatumVon { get; set; }

  /// <summary>
  /// Gets or sets ende von der Suche.
  /// </summary>
  /// <value>Bis Datum.</value>
  public DateTime DatumBis { get; set; }

  /// <summary>
  /// Gets or sets die Kassenkreise.
  /// </summary>
  /// <value>Die Kassenkreise.</value>
  public Kassenkreise Kassenkreise { get; set; }
}
