/*
 * Adds the Buchungskreis id to the string-keyed code and long-text entry.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class VtsZahlWegSelection : CodeLongTextEntity<string>
{
    public int BuchungsKreisId { get; set; }
}
