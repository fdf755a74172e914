/*
 * Both properties are nullable, and the autocomplete converter creates instances that set
 * Bezeichnung only.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;

public class Linie 
{
    public string? Id { get; set; }

    public string? Bezeichnung { get; set; }
}
