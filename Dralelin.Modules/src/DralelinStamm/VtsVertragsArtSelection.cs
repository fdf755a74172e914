/*
 * A string-keyed code and long-text entry, extended with the owning Buchungskreis id.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class VtsVertragsArtSelection : CodeLongTextEntity<string>
{
    public int BuchungsKreisId { get; set; }
}
