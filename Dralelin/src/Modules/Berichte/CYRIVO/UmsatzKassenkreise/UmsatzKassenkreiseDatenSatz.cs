namespace Dralelin.Modules.Berichte.CYRIVO.UmsatzKassenkreise;

/// <summary>
/// Datensatzklasse einer Zeile in einem Umsatzstatistik/Kassenkreise Bericht
/// für die Berichtsausgabe.
/// </summary>
public sealed class UmsatzKassenkreiseDatenSatz
{
}
