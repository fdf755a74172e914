namespace Dralelin.DataTransferObjects.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung;

/// <summary>
/// Holds the position record of one coordinate system entry; the two WGS84 values are nullable, so
/// a missing position stays null rather than becoming zero.
/// </summary>
public sealed class TagCoordinates
{
    /// <summary>
    /// Id des Koordinatensystems
    /// </summary>
    public int Id { get; set; }

    public int LinebaseId { get; set; }

    public int LocationId { get; set; }

    /// <summary>
    /// WGS84 Longitude der LichtpunktPosition
    /// </summary>
    public double? WGGS84Longitude { get; set; }

    /// <summary>
    /// WGS84 Latitude der LichtpunktPosition
    /// </summary>
    public double? WGS84Latitude { get; set; }
}
