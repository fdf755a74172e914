/*
 * Data class in which Id and Bezeichnung must be set at creation, while RBLNummer defaults to
 * zero.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;
public class Haltestelle
{
    public required string Id { get; set; }
    public required string Bezeichnung { get; set; }
    public int RBLNummer { get; set; }
}
