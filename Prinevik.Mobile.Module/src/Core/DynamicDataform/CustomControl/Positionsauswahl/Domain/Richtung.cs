/*
 * Data class whose required Id and Bezeichnung must both be set in every object initializer.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;
public class Richtung
{
    public required string Id { get; set; }
    public required string Bezeichnung { get; set; }
}
