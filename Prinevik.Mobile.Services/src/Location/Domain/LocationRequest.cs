namespace Prinevik.Mobile.Services.Location.Domain;

/// <summary>
/// Search request for places.
/// </summary>
public sealed class LocationRequest
{
    /// <summary>
    /// Suchtext, der aktuell eingegeben wird
    /// </summary>
    public required string Text { get; set; }

    /// <summary>
    /// Break coordinates, e.g. "48.132855, 11.579793"
    /// </summary>
    public string? Latitude { get; set; }

    /// <summary>
    /// Break coordinates, e.g. "48.132855, 11.579793"
    /// </summary>
    public string? Longitude { get; set; }

    /// <summary>
    /// Stations, addresses and points of interest are searched by default; the list can be changed
    /// per request.
    /// </summary>
    public IList<LocationType> IncludeTypes { get; set; } = [
        LocationType.Station,
        LocationType.Address,
        LocationType.PointOfInterest
    ];

    /// <summary>
    /// At most 10 results unless the caller sets another value.
    /// </summary>
    public int MaxResults { get; set; } = 10;
}
