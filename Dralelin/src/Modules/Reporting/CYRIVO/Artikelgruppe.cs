/*
 * Holds an article group's id, number and name; ToString gives number slash name, leaving the id
 * out.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class ArtikelGruppe
{
    public int ArtikelGruppeId { get; set; } = default;
    public int ArtikelGruppeNr { get; set; } = default;
    public string ArtikelGruppeBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{ArtikelGruppeNr}/{ArtikelGruppeBezeichnung}";
    }
}
