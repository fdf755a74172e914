/*
 * Reuses the string-keyed code and long-text base unchanged under its own type.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class VtsNetzBezeichnungSelection : CodeLongTextEntity<string>
{
}
