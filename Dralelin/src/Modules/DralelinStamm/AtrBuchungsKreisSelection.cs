namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Selektions Felder f Buchungskreis
/// </summary>
public sealed class AtrBuchungsKreisSelection : CodeLongTextEntity<int>
{
}
