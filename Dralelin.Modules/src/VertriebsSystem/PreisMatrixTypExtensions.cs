namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Extensions for the <see cref="PreisMatrixTyp"/> enum.
/// </summary>
public static class PreisMatrixTypExtensions
{
    /// <summary>
    /// Prüft, ob der Tarif als Matrix-Tarif betrachtet werden soll.
    /// </summary>
    /// <param name="typ"><see cref="PreisMatrixTyp"/>.</param>
    /// <returns><c>true</c> wenn die <see cref="PreisMatrixTyp"/> eine Matrix ist, ansonsten <c>false</c>.</returns>
    public static bool IstMatrix(this PreisMatrixTyp typ) => typ != PreisMatrixTyp.None && typ != PreisMatrixTyp.FixPreis;
}
